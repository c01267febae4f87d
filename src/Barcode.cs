/*
 * Turns the Data text into a barcode picture by running the external zint program, which reads the
 * text on standard input and writes a PNG to standard output. Command-line options come from
 * Symbology and, for QR Code and Data Matrix, from their extra settings. When Caption is set, the
 * image is widened into a taller canvas with a text strip above or below. Rotation is applied
 * last, so a caption turns with the symbol.
 */
namespace ezBarcodeComponent.Web;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

/// <summary>
/// Barcode component: zint encodes the symbol; caption and rotation are added here.
/// </summary>
public class Barcode
{
    /// <summary>
    /// Indexed by the integer value of Symbology, so its order must follow the declaration order of
    /// that enum.
    /// </summary>
    static readonly int[] ZintTypes = { 18, 1, 20, 8, 9, 25, 25, 13, 13, 7, 3, 16, 47, 40, 82, 32, 34, 37, 85, 75, 72, 89, 55, 55, 71, 58 };

    public string Data { get; set; }
    public Symbologies Symbology { get; set; } = Symbologies.Code128;
    public string Caption { get; set; }
    public CaptionPosition CaptionPosition { get; set; } = CaptionPosition.Bottom;
    public RotationAngles RotationAngle { get; set; }
    public BarcodeImageFormat ImageFormat { get; set; } = BarcodeImageFormat.Png;
    public QRCodeErrorCorrectionLevel QRCodeErrorCorrectionLevel { get; set; } = QRCodeErrorCorrectionLevel.M;
    public DataMatrixPreferredFormats DataMatrixPreferredFormat { get; set; }

    /// <summary>
    /// Encodes Data with zint; throws ArgumentException with zint's message when it refuses the data.
    /// </summary>
    public Image GetImage()
    {
        // -b picks the zint symbology, --direct sends the image to standard output, and "-i -"
        // reads the data from standard input.
        var args = "-b " + ZintTypes[(int)Symbology] + " --direct -i -";
        if (Symbology == Symbologies.QRCode)
            args += " --secure=" + ((int)QRCodeErrorCorrectionLevel + 1);
        if (Symbology == Symbologies.DataMatrix && DataMatrixPreferredFormat != DataMatrixPreferredFormats.Auto)
            args += " --vers=" + (int)DataMatrixPreferredFormat;
        using var zint = Process.Start(new ProcessStartInfo("zint", args)
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
        // Standard error is drained in the background while standard input and output are handled,
        // so a full error pipe cannot stall the exchange.
        var error = zint.StandardError.ReadToEndAsync();
        zint.StandardInput.Write(Data);
        // Closing input marks the end of the data, which zint needs before it can write anything.
        zint.StandardInput.Close();
        var png = new MemoryStream();
        zint.StandardOutput.BaseStream.CopyTo(png);
        zint.WaitForExit();
        // Exit codes 1 to 4 are let through, and from 5 up zint's error text becomes the exception
        // message.
        if (zint.ExitCode >= 5)
            throw new ArgumentException(error.Result.Trim());
        // The copy detaches the result from the MemoryStream, which GDI+ would otherwise need kept
        // open for the bitmap's lifetime.
        var image = new Bitmap(new Bitmap(png));
        if (!string.IsNullOrEmpty(Caption))
        {
            var font = SystemFonts.DefaultFont;
            // With a font 13 pixels high and a symbol 100 high, the canvas is 113 high. A top
            // caption puts the symbol at y=13 and the text at y=0, and a bottom caption puts the
            // symbol at y=0 and the text at y=100.
            int line = font.Height, top = CaptionPosition == CaptionPosition.Top ? line : 0;
            var framed = new Bitmap(image.Width, image.Height + line);
            using var graphics = Graphics.FromImage(framed);
            graphics.Clear(Color.White);
            graphics.DrawImage(image, 0, top, image.Width, image.Height);
            graphics.DrawString(Caption, font, Brushes.Black, new RectangleF(0, top == 0 ? image.Height : 0, image.Width, line),
                new StringFormat { Alignment = StringAlignment.Center });
            image = framed;
        }
        // The cast needs RotationAngles values to match RotateFlipType numbering.
        image.RotateFlip((RotateFlipType)RotationAngle);
        return image;
    }
}
