// Stand-in for Managed DirectX 9 (Microsoft.DirectX.Direct3D), which cannot be had here.
// It is no renderer: the device draws with GDI+ on its render-target control. Clear starts a
// frame of the control's size, the scene draws into it, Present puts it on the control.
// Only the members that Hud Edit calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware }

    [Flags]
    public enum CreateFlags { SoftwareVertexProcessing = 1, HardwareVertexProcessing = 2, PureDevice = 4 }

    public enum SwapEffect { Discard }

    public enum DepthFormat { D24S8 }

    public enum Format { X8R8G8B8 }

    public enum PresentInterval { One }

    public enum TextureFilter { Linear, Anisotropic }

    [Flags]
    public enum ClearFlags { Target = 1 }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public bool EnableAutoDepthStencil;
        public DepthFormat AutoDepthStencilFormat;
        public Format BackBufferFormat;
        public int BackBufferCount;
        public int BackBufferWidth;
        public int BackBufferHeight;
        public int FullScreenRefreshRateInHz;
        public PresentInterval PresentationInterval;
    }

    public struct DisplayMode
    {
        public Format Format;
        // 0: the adapter's default rate
        public int RefreshRate;
    }

    public class Adapter
    {
        public DisplayMode CurrentDisplayMode;
    }

    public class DeviceCaps
    {
        public bool SupportsHardwareTransformAndLight;
        public bool SupportsPureDevice;
    }

    public class FilterCaps
    {
        // GDI+ scales bilinearly
        public bool SupportsMinifyLinear = true;
        public bool SupportsMagnifyLinear = true;
        public bool SupportsMinifyAnisotropic;
        public bool SupportsMagnifyAnisotropic;
    }

    // what this stand-in is: a software device, with no shaders
    public class Caps
    {
        public Version VertexShaderVersion = new Version(0, 0);
        public Version PixelShaderVersion = new Version(0, 0);
        public DeviceCaps DeviceCaps = new DeviceCaps();
        public FilterCaps TextureFilterCaps = new FilterCaps();
    }

    public static class Manager
    {
        public static Adapter[] Adapters = new Adapter[] { new Adapter() };

        /// <summary>
        /// Both arguments are ignored, and every call returns the same fixed caps with no shaders
        /// and no hardware transform and lighting. Managed DirectX instead queries the given
        /// adapter and device type.
        /// </summary>
        public static Caps GetDeviceCaps(int adapter, DeviceType deviceType)
        {
            return new Caps();
        }
    }

    public struct Material
    {
        public Color Diffuse;
        public Color Specular;
        public float SpecularSharpness;
    }

    public class RenderStates
    {
        public bool Lighting;
        public bool ZBufferEnable;
    }

    public class Sampler
    {
        public TextureFilter MinFilter;
        public TextureFilter MagFilter;
    }

    public class Samplers
    {
        private Sampler[] samplers = new Sampler[] { new Sampler() };

        public Sampler this[int stage]
        {
            get { return this.samplers[stage]; }
        }
    }

    public class Device : IDisposable
    {
        public RenderStates RenderState = new RenderStates();
        public Samplers SamplerState = new Samplers();
        public Material Material;
        public event EventHandler DeviceReset;

        private Control renderTarget;
        private Bitmap frame;
        // where the scene draws between BeginScene and EndScene
        internal Graphics Graphics;

        /// <summary>
        /// Only the render target is kept. Adapter, device type, behavior flags and presentation
        /// parameters are ignored, whereas Managed DirectX creates the device from them.
        /// </summary>
        public Device(int adapter, DeviceType deviceType, Control renderTarget, CreateFlags behaviorFlags, PresentParameters presentationParameters)
        {
            this.renderTarget = renderTarget;
            this.renderTarget.Resize += new EventHandler(this.renderTarget_Resize);
        }

        public Caps DeviceCaps
        {
            get { return Manager.GetDeviceCaps(0, DeviceType.Hardware); }
        }

        // a resized target resets the device, as Direct3D does
        private void renderTarget_Resize(object sender, EventArgs e)
        {
            if (this.DeviceReset != null)
                this.DeviceReset(this, EventArgs.Empty);
        }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
            Size size = new Size(Math.Max(this.renderTarget.ClientSize.Width, 1), Math.Max(this.renderTarget.ClientSize.Height, 1));
            if (this.frame == null || this.frame.Size != size)
            {
                // Here Dispose only frees the old frame and its graphics, and Clear then makes new
                // ones of the current size. This stub stays usable after Dispose, unlike a
                // disposed Direct3D device.
                this.Dispose();
                this.frame = new Bitmap(size.Width, size.Height);
                this.Graphics = Graphics.FromImage(this.frame);
            }
            this.Graphics.Clear(color);
        }

        public void BeginScene()
        {
        }

        public void EndScene()
        {
        }

        public void Present()
        {
            using (Graphics g = this.renderTarget.CreateGraphics())
            {
                g.DrawImageUnscaled(this.frame, 0, 0);
            }
        }

        // nothing is held in video memory
        public void EvictManagedResources()
        {
        }

        public void Dispose()
        {
            if (this.Graphics != null) this.Graphics.Dispose();
            if (this.frame != null) this.frame.Dispose();
            this.Graphics = null;
            this.frame = null;
        }
    }
}
