/*
 * Builds a fresh Barcode for each request and copies every query key onto the property of that
 * name, matched without regard to case and converted from text. It then renders the barcode and
 * writes the image in the chosen format. A refused value or encoding error becomes a 400
 * plain-text answer carrying the exception message.
 */
namespace ezBarcodeComponent.Web;
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

public partial class ImageGen
{
    /// <summary>
    /// Answers the image of a new barcode1 set from the query, or 400 with the reason for a refused value.
    /// </summary>
    public void ProcessRequest(HttpContext context)
    {
        barcode1 = new Barcode();
        var query = context.Request.QueryString;
        var response = context.Response;
        try
        {
            foreach (string key in query)
            {
                var property = TypeDescriptor.GetProperties(barcode1).Find(key, true);
                // Keys matching no property are skipped. A value the converter cannot parse, such
                // as an unknown enum name, throws and is answered as 400 below.
                property?.SetValue(barcode1, property.Converter.ConvertFromInvariantString(query[key]));
            }
            using var image = barcode1.GetImage();
            var stream = new MemoryStream();
            // Indexed by the ImageFormat enum value, so that enum must list Bmp, Gif, Jpeg, Png in
            // this order.
            image.Save(stream, new[] { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png }[(int)barcode1.ImageFormat]);
            // The enum name in lower case forms the MIME type, for example Jpeg gives image/jpeg.
            response.ContentType = "image/" + barcode1.ImageFormat.ToString().ToLower();
            stream.WriteTo(response.OutputStream);
        }
        catch (Exception e) when (e is FormatException or ArgumentException)
        {
            response.StatusCode = 400;
            response.ContentType = "text/plain";
            response.Write(e.Message);
        }
    }
}
