// Stand-in for D3DEngine, the author's scene-graph and sprite library over Managed DirectX,
// which cannot be had here: a tree of nodes, each with an object, rendered in order; sprites
// are images drawn with GDI+ on the stand-in device. Only the members that Hud Edit calls.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace D3DEngine
{
    public class D3DSystem
    {
        public D3DScene MyScene = new D3DScene();
    }

    public class D3DScene
    {
        public D3DObjectNode Root = new D3DObjectNode(new D3DObject());

        public void Dispose()
        {
            this.Root.Dispose();
        }
    }

    public class D3DCamera
    {
        // sprites are laid out in panel pixels: there is nothing to project
        public D3DCamera(int width, int height)
        {
        }
    }

    public class D3DObject
    {
        protected Vector3 position;
        protected Vector3 scaling;

        public void SetPosition(Vector3 position)
        {
            this.position = position;
        }

        public void SetScaling(Vector3 scaling)
        {
            this.scaling = scaling;
        }

        public virtual void Render(D3DCamera camera, Device device)
        {
        }

        public virtual void Dispose()
        {
        }
    }

    // a node of the scene, shown as it is in a TreeView
    public class D3DObjectNode : TreeNode
    {
        private D3DObject obj;

        public D3DObjectNode(D3DObject obj)
        {
            this.obj = obj;
        }

        public void SetLabel(string label)
        {
            this.Name = label;
            this.Text = label;
        }

        public void Render(D3DCamera camera, Device device)
        {
            this.obj.Render(camera, device);
            foreach (D3DObjectNode node in this.Nodes)
                node.Render(camera, device);
        }

        public void Dispose()
        {
            this.obj.Dispose();
            foreach (D3DObjectNode node in this.Nodes)
                node.Dispose();
        }
    }

    // an image centred on its position in panel pixels (y down), scaling.X by scaling.Y
    // pixels, mirrored where a scale is negative; the editor never rotates one
    public class D3DSprite : D3DObject
    {
        private Image image;

        public D3DSprite(string file, Vector3 position, Vector3 rotation, Vector3 scaling, Device device)
        {
            // read into memory, so that the file can be overwritten while it is shown
            using (Image fromFile = Image.FromFile(file))
            {
                this.image = new Bitmap(fromFile);
            }
            this.position = position;
            this.scaling = scaling;
        }

        public override void Render(D3DCamera camera, Device device)
        {
            float left = this.position.X - this.scaling.X / 2;
            float top = this.position.Y - this.scaling.Y / 2;
            device.Graphics.DrawImage(this.image, new PointF[] {
                new PointF(left, top),
                new PointF(left + this.scaling.X, top),
                new PointF(left, top + this.scaling.Y) });
        }

        public override void Dispose()
        {
            if (this.image != null) this.image.Dispose();
            this.image = null;
        }
    }
}
