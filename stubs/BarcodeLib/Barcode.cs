// Stand-in for the BarcodeLib library, which no package registry serves. It holds only the
// members that the program calls and hands the encoding on to ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    public enum TYPE
    {
        CODE128,
        CODE128B,
        CODE128C,
        LOGMARS
    }

    public class Barcode
    {
        public Image Encode(TYPE type, string data, int width, int height)
        {
            var writer = new BarcodeWriter
            {
                // LOGMARS is Code 39 with a fixed layout.
                Format = type == TYPE.LOGMARS ? BarcodeFormat.CODE_39 : BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, PureBarcode = true }
            };
            return writer.Write(data);
        }
    }
}
