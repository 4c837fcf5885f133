// Stand-in for Managed DirectX 9 (Microsoft.DirectX), which cannot be had here:
// only the members that Hud Edit calls.
using System;

namespace Microsoft.DirectX
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public override string ToString()
        {
            return "X: " + this.X + " Y: " + this.Y + " Z: " + this.Z;
        }
    }

    public struct Vector4
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public Vector4(float x, float y, float z, float w)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.W = w;
        }

        public override string ToString()
        {
            return "X: " + this.X + " Y: " + this.Y + " Z: " + this.Z + " W: " + this.W;
        }
    }

    public class DirectXException : Exception
    {
        public string ErrorString
        {
            get { return this.Message; }
        }
    }
}
