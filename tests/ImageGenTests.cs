/*
 * Runs ImageGen.ProcessRequest in process through a worker request that captures status, content
 * type and body. Barcodes are decoded back with ZXing to check they round-trip. Other tests check
 * each format's leading byte, rotation, caption side, the symbol-size options and 400 answers.
 */
namespace ezBarcodeComponent.Web;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using Xunit;
using ZXing;

public class ImageGenTests
{
    /// <summary>
    /// Records only the status code, the Content-Type header and the body bytes. Other headers are
    /// dropped.
    /// </summary>
    class Request : SimpleWorkerRequest
    {
        public int Status;
        public string Type;
        public MemoryStream Body = new();
        public Request(string query) : base("/", "/", "ImageGen.ashx", query, null) { }
        public override void SendStatus(int code, string text) => Status = code;
        /// <summary>
        /// Other headers leave Type unchanged.
        /// </summary>
        public override void SendKnownResponseHeader(int index, string value) => Type = index == HeaderContentType ? value : Type;
        public override void SendResponseFromMemory(byte[] data, int length) => Body.Write(data, 0, length);
    }

    static Request Get(string query)
    {
        var request = new Request(query);
        var context = new HttpContext(request);
        new ImageGen().ProcessRequest(context);
        // Flushing pushes buffered output through SendResponseFromMemory, without which Body may
        // still be empty.
        context.Response.Flush();
        return request;
    }

    static Bitmap Image(string query) => new(Get(query).Body);

    /// <summary>
    /// PureBarcode assumes the image holds only the symbol, so callers pass no caption. The result
    /// is null when nothing decodes.
    /// </summary>
    static string Decode(string query) => new BarcodeReader { Options = { PureBarcode = true } }.Decode(Image(query))?.Text;

    [Fact]
    public void QRCodeDecodesToItsData() => Assert.Equal("Hello", Decode("Data=Hello&Symbology=QRCode"));

    [Theory]
    [InlineData("Ean13", "4006381333931")]
    [InlineData("DataMatrix", "Hi")]
    public void SymbologyTable(string symbology, string data) => Assert.Equal(data, Decode($"Data={data}&symbology={symbology}"));

    [Theory]
    [InlineData("Bmp", 'B')]
    [InlineData("Gif", 'G')]
    [InlineData("Jpeg", '\xFF')]
    [InlineData("Png", '\x89')]
    public void ImageFormat(string format, char first)
    {
        var request = Get("Data=1&ImageFormat=" + format);
        // Each expected character is the first byte of that format's signature: "BM", "GIF", 0xFF
        // for JPEG and 0x89 for PNG.
        Assert.Equal(("image/" + format.ToLower(), first), (request.Type, (char)request.Body.ToArray()[0]));
    }

    [Fact]
    public void RotationNinetySwapsWidthAndHeight()
    {
        Bitmap plain = Image("Data=1"), turned = Image("Data=1&RotationAngle=Ninety");
        Assert.Equal((plain.Height, plain.Width), (turned.Width, turned.Height));
    }

    [Theory]
    [InlineData("Top")]
    [InlineData("Bottom")]
    public void CaptionOnTheNamedSide(string position)
    {
        var image = Image("Data=Hi&Symbology=QRCode&Caption=Box&CaptionPosition=" + position);
        // Only the corner inside the white caption strip is bright, and the opposite corner lies
        // on the dark edge of the QR symbol.
        Assert.Equal(position == "Top", image.GetPixel(0, 0).R > 128);
        Assert.Equal(position == "Bottom", image.GetPixel(0, image.Height - 1).R > 128);
    }

    [Fact]
    public void DataMatrixFormatAndQRCodeLevelSizeTheSymbol()
    {
        var dataMatrix = Image("Data=Hi&Symbology=DataMatrix&DataMatrixPreferredFormat=C8X18");
        // C8X18 asks for a rectangular symbol, so it must come out wider than tall.
        Assert.True(dataMatrix.Width > dataMatrix.Height);
        var qr = "Data=HelloWorld&Symbology=QRCode&QRCodeErrorCorrectionLevel=";
        // For the same data, a higher correction level needs a larger symbol.
        Assert.True(Image(qr + "H").Width > Image(qr + "L").Width);
    }

    [Theory]
    [InlineData("Data=abc&Symbology=Ean13", "Invalid")]
    [InlineData("Data=1&Symbology=Nope", "Nope")]
    public void RefusedInputAnswers400(string query, string message)
    {
        var request = Get(query);
        Assert.Equal((400, "text/plain"), (request.Status, request.Type));
        Assert.Contains(message, Encoding.UTF8.GetString(request.Body.ToArray()));
    }
}
