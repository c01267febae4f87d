namespace ezBarcodeComponent.Web;
using System.Web;
using System.Drawing.Imaging;

// HTTP handler for dynamically generating barcode images.
public partial class ImageGen : IHttpHandler
{
    /// <summary>
    /// Assigned from outside this partial; the handler does not create it here.
    /// </summary>
    public Barcode barcode1;
    public bool IsReusable
    {
        get { return true; }
    }
}
