/*
 * Builds a windowed hardware device on the first adapter that draws into the given control, with
 * vertex processing done in software.
 */
namespace Hud_Edit
{
    // the device for a card without 2.0 shaders
    public class FindDevice
    {
        public Microsoft.DirectX.Direct3D.Device getDevice(System.Windows.Forms.Control renderTarget)
        {
            Microsoft.DirectX.Direct3D.PresentParameters presentParams = new Microsoft.DirectX.Direct3D.PresentParameters();
            presentParams.Windowed = true;
            presentParams.SwapEffect = Microsoft.DirectX.Direct3D.SwapEffect.Discard;
            // Back buffer width and height stay 0, so in windowed mode Direct3D sizes the buffer
            // from the control's client area. Discard leaves the buffer undefined after each
            // Present, so every frame must be fully redrawn.
            return new Microsoft.DirectX.Direct3D.Device(0, Microsoft.DirectX.Direct3D.DeviceType.Hardware, renderTarget, Microsoft.DirectX.Direct3D.CreateFlags.SoftwareVertexProcessing, presentParams);
        }
    }
}
