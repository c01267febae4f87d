using System;

namespace ezBarcodeComponent.Web;


/// <summary>
/// Defines supported barcode (one dimensional and two dimensional) types.
/// </summary>
public enum Symbologies
{
    //+ 1D barcode types
	
	/// <summary>
	/// Codabar (NW-17, 2of7), AIM BC3, formerly known as Codabar (ANSI/AIM BC3-1995 Standard)
	/// </summary>
	Codabar = 0,
	
	/// <summary>
	/// Code 11 (USD-8, Code 11)
	/// </summary>
	Code11 = 1,
   
	/// <summary>
	/// Code 128 (ANSI/AIM BC1-1995, USS Code 128 Standard)
	/// </summary>
    Code128 = 2,

	/// <summary>
	/// Code 39 (ANSI/AIM BC1-1995, USS Code 39)
	/// </summary>
    Code39 = 3,

	/// <summary>
	/// Code 39 Extended (ANSI/AIM BC1-1995, USS Code 39 with Full ASCII encodation)
	/// </summary>
    Code39Ext = 4,

    /// <summary>
    /// Numeric values are fixed and contiguous from 0 to 25; stored or passed integers map by
    /// value, so inserting a member shifts every later symbology.
    /// </summary>
    Code93 = 5,
    Code93Ext = 6,
    Ean13 = 7,
    Ean8 = 8,
    Industrial2of5 = 9,
    Interleaved2of5 = 10,
    UccEan128 = 11,
    MSI = 12,
    Postnet = 13,
    Planet = 14,
    Telepen = 15,
    UpcA = 16,
    UpcE = 17,
    IntelligentMail = 18,
    Sscc18 = 19,
    Scc14 = 20,
    Itf14 = 21,

    //+ 2D barcode types

	/// <summary>
	/// PDF-417 (ISO/IEC 15438:2001(E), AIM ISS-X-24 Uniform Symbology Specification PDF417, AIM ISS-X-46 Uniform Symbology Specification MicroPDF417)
	/// </summary>
    PDF417 = 22,
	
	/// <summary>
	/// Macro PDF-417
	/// </summary>
    MacroPDF417 = 23,
    /// <summary>
    /// Values 22 to 25 are the two-dimensional types; 1D types all lie below 22.
    /// </summary>
    DataMatrix = 24,
    QRCode = 25
}

/// <summary>
/// Defines the preferred number of rows and columns of the symbol as specified by the user.
/// </summary>
public enum DataMatrixPreferredFormats
{
    /// <summary>
    /// Auto leaves the size choice open; square sizes run 1 to 24, rectangular sizes 25 to 30.
    /// </summary>
    Auto = 0,
    C10X10 = 1,
    C12X12 = 2,
    C14X14 = 3,
    C16X16 = 4,
    C18X18 = 5,
    C20X20 = 6,
    C22X22 = 7,
    C24X24 = 8,
    C26X26 = 9,
    C32X32 = 10,
    C36X36 = 11,
    C40X40 = 12,
    C44X44 = 13,
    C48X48 = 14,
    C52X52 = 15,
    C64X64 = 16,
    C72X72 = 17,
    C80X80 = 18,
    C88X88 = 19,
    C96X96 = 20,
    C104X104 = 21,
    C120X120 = 22,
    C132X132 = 23,
    C144X144 = 24,
    /// <summary>
    /// Rectangular formats follow all square ones, so numeric order does not follow symbol area.
    /// </summary>
    C8X18 = 25,
    C8X32 = 26,
    C12X26 = 27,
    C12X36 = 28,
    C16X36 = 29,
    C16X48 = 30
}

/// <summary>
/// Defines the encoding modes that are supported by a DataMatrix 2D barcode
/// </summary>
public enum DataMatrixEncodingModes
{
    Ascii = 0,
    C40 = 1,
    Text = 2,
    Base256 = 3
}


/// <summary>
/// Defines the QR Code encoding modes.
/// </summary>
public enum QRCodeEncoding
{
    /// <summary>
    /// Auto is 0 so an unset value lets the mode be chosen rather than forced.
    /// </summary>
    Auto = 0,
    Numeric = 1,
    AlphaNumeric = 2,
    Byte = 3
}

/// <summary>
/// Defines the QR Code error correction level.
/// </summary>
public enum QRCodeErrorCorrectionLevel
{
    /// <summary>
    /// Levels are ordered from lowest (L) to highest (H) error correction.
    /// </summary>
    L = 0,
    M = 1,
    Q = 2,
    H = 3
}

/// <summary>
/// Defines the PDF417 compaction modes.
/// </summary>
public enum PDF417CompactionMode
{
    Auto = 0,
    Binary = 1,
    Numeric = 2,
    Text = 3
}

/// <summary>
/// Defines an enum used to support code 128 encodation.
/// </summary>
public enum Code128
{
    /// <summary>
    /// Auto is 0, leaving the code set open; A, B and C force one set.
    /// </summary>
    Auto = 0,
    A = 1,
    B = 2,
    C = 3
}



/// <summary>
/// Defines image formats for the ImageFormat of barcode images.
/// </summary>
public enum BarcodeImageFormat
{
    Bmp = 0,
    Gif = 1,
    Jpeg = 2,
    Png = 3
}

/// <summary>
/// Defines constants for specifying the caption text position in barcode images.
/// </summary>
public enum CaptionPosition
{
    Top = 0,
    Bottom = 1
}


/// <summary>
/// Defines the rotation angle for barcode images. The rotation angle
/// initially is zero degrees. Setting the rotation angle to ninety degrees rotates the barcode
/// image clockwise by 90 degrees.
/// </summary>
public enum RotationAngles
{
    /// <summary>
    /// Each step adds 90 degrees clockwise, so the angle in degrees is the value times 90, e.g.
    /// Two_Hundred_Seventy (3) gives 270.
    /// </summary>
    Zero = 0,
    Ninety = 1,
    One_Hundred_Eighty = 2,
    Two_Hundred_Seventy = 3
}
