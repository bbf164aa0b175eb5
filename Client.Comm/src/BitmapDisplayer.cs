using System.Windows.Forms;
using System;
using System.Runtime.InteropServices;

namespace Client.Comm
{
    /// <summary>
    /// Draws a raw 24-bit frame into a window's client area, scaled to fit, through GDI.
    /// </summary>
    public class BitmapDisplayer
    {

        /// <summary>
        /// Takes BITMAPINFOHEADER instead of BITMAPINFO. With 24 bits per pixel and iUsage 0
        /// (DIB_RGB_COLORS), no colour table is read, so the header alone is enough.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "StretchDIBits")]
        private static extern int StretchDIBits(
        IntPtr hdc,                   // handle ot destination DC
        int XDest,                    // x-coord of upper-left corner of dest. rect.
        int YDest,                    // y-coord of upper-left corner of dest. rect.
        int nDestWidth,               // destination rectangle width
        int nDestHeight,              // destination rectangle height
        int XSrc,                     // x-coord of lower-left corner of source rect.
        int YSrc,                     // y-coord of lower-left corner of source rect.
        int nSrcWidth,                // source rectangle width
        int nSrcHeight,               // source rectangle height
        byte[] lpBits,                // pointer to bitmap bits array
        [In] ref BITMAPINFOHEADER lpBitsInfo,            // bitmap data
        uint iUsage,                  // use system palette or not
        uint dwRop );                 // raster-operation code

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hDC);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClientRect(
            IntPtr hWnd,  // handle to window
            ref RECT rc);   // Pointer of client rectangle

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetDC(
            IntPtr hWnd   // handle to window
            );

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int ReleaseDC(
            IntPtr hWnd, // handle to window
            IntPtr hDC   // handle to device context
            );

        [DllImport("gdi32.dll")]
        private static extern int SetMapMode(
            IntPtr hdc,  // handle to device context
            int iMode // mapping Mode
            );



        [DllImport("gdi32")]
        public static extern int SetStretchBltMode(
        IntPtr hDC,      //handle to destination DC
        int StrechMode );// Bitmap Stretch Mode file


        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(
            IntPtr hDCDest,   // handle to destination DC
            int XOriginDest,  // x-coordinate of upper-left corner of dest. rectangle
            int YOriginDest,  // y-coordinate of upper-left corner of dest. rectangle
            int WidthDest,    // width of destination rectangle
            int HeightDest,   // height of destination rectangle
            IntPtr hDCSrc,    // handle to source DC
            int XOriginScr,   // x-coordinate of upper-left corner of source rectangle
            int YOriginSrc,   // y-coordinate of upper-left corner of source rectangle
            uint Rop          // raster operation code
            );

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(
            IntPtr hDC,    // handle to device context
            int Width,         // width of bitmap, in pixels
            int Heigth         // height of bitmap, in pixels
            );

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(
            IntPtr hDC,           // handle to device context
            IntPtr hObject         // handle to object
            );

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(
            IntPtr hObject   // handle to graphic object
            );


        [StructLayout(LayoutKind.Sequential)]
        public struct RGBQUAD
        {
            public byte rgbBlue;
            public byte rgbGreen;
            public byte rgbRed;
            public byte rgbReserved;
        }

        // The shortened RECT structure
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        // The Structure to carry bitmap information
        [StructLayout(LayoutKind.Sequential)]
        private struct BITMAPINFO
        {
            public BITMAPINFOHEADER bmiHeader;    // Bitmap Information Header

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
            public RGBQUAD[] bmiColors;            // Color Information
        }

        public enum BitmapCompressionMode : uint
        {
            BI_RGB = 0,
            BI_RLE8 = 1,
            BI_RLE4 = 2,
            BI_BITFIELDS = 3,
            BI_JPEG = 4,
            BI_PNG = 5
        }


        [StructLayout(LayoutKind.Sequential)]
        public struct BITMAPINFOHEADER
        {
            public uint biSize;        // size of this current structure	
            public Int32 biWidth;        // This cannot be a uint32. GDI in win9x will not like it
            public Int32 biHeight;        // This cannot be a uint32. GDI in win9x will not like it
            public ushort biPlanes;
            public ushort biBitCount;
            public BitmapCompressionMode biCompression;
            public uint biSizeImage;
            public Int32 biXPelsPerMeter; // horizontal resolution, in pixels per meter
            public Int32 biYPelsPerMeter;
            public uint biClrUsed;      // Number of color used
            public uint biClrImportant; // number of important colors

            /// <summary>
            /// Marshal.SizeOf gives 40 here: three 4-byte fields, two 2-byte fields, then six
            /// 4-byte fields, with the enum marshalled as a 4-byte uint.
            /// </summary>
            public void Init()
            {
                biSize = (uint)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// data must be a bottom-up BI_RGB image: bytes in blue, green, red order, the last image
        /// row first, and each row padded to a multiple of 4 bytes. Example: nWidth 350 gives 1050
        /// pixel bytes per row, padded to 1052; at nHeight 288, data needs 1052 × 288 = 302,976
        /// bytes. A frame stored top-down shows upside down.
        /// </summary>
        public static void Display(IntPtr winPtr,Byte[] data,int nWidth ,int nHeight)
        {

           IntPtr SrcDc = GetDC(winPtr);//获得源绘图设备句柄

            RECT rc = new RECT();            
            // GetClientRect reports left and top as 0, so the widths below equal right and bottom.
            GetClientRect(winPtr, ref rc);

            // The frame is stretched into an off-screen bitmap first and then copied to the window
            // in one BitBlt, so the window never shows a half-drawn frame.
            IntPtr DesDc = CreateCompatibleDC(SrcDc);//获得目标绘图设备句柄
            // The bitmap is made compatible with the window DC, not the memory DC. A new memory DC
            // holds a 1×1 monochrome bitmap, so a bitmap compatible with it would lose all colour.
            IntPtr hBitmap = CreateCompatibleBitmap(SrcDc, rc.right - rc.left, rc.bottom - rc.top);
            IntPtr hOldBitmap = SelectObject(DesDc, hBitmap);
            //details of the BITMAPINFOHEADER structure and DIB palettes, see the Platform SDK GDI documentation bitmap header

            BITMAPINFOHEADER bmiHeader = new BITMAPINFOHEADER();
            bmiHeader.biSize = (uint)Marshal.SizeOf(bmiHeader);
            bmiHeader.biWidth = nWidth;                          // width in pixels
            bmiHeader.biHeight = nHeight;                  // height of the dib
            bmiHeader.biPlanes = 1;    // the number of planes. should be 1
            bmiHeader.biCompression = BitmapCompressionMode.BI_RGB;          // RGB(no compression)
            bmiHeader.biSizeImage = (uint)(nWidth * nHeight * ( 3));      // the width times height in bytes; it's only required with compression
            bmiHeader.biBitCount = 24;          // the bit count per pixel
            bmiHeader.biXPelsPerMeter = 0;      // these are the pixel-per-meter units; deprecated for our purposes. Setting these to zero.
            bmiHeader.biYPelsPerMeter = 0;
            bmiHeader.biClrUsed = 0;
            bmiHeader.biClrImportant = 0;


            int OldMode = SetMapMode(DesDc, 1); // MM_TEXT
            // 3 is COLORONCOLOR: when shrinking, dropped rows and columns are discarded rather
            // than blended.
            SetStretchBltMode(DesDc, 3);
            StretchDIBits(DesDc, rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top, 0, 0, nWidth, nHeight, data, ref bmiHeader, 0, (uint)(0x00CC0020));
            SetMapMode(DesDc, OldMode);
            //直接显示图片到控件SRCCOPY
            BitBlt(SrcDc, 0, 0, rc.right - rc.left, rc.bottom - rc.top, DesDc, 0, 0, (uint)(0x00CC0020));
            // The original bitmap goes back into the memory DC before the frame bitmap is deleted,
            // because GDI will not delete a bitmap still selected into a DC. Then the memory DC is
            // deleted and the window DC from GetDC is released. Every call must reach these four
            // lines, or GDI handles leak.
            SelectObject(DesDc, hOldBitmap);
            DeleteObject(hBitmap);
            DeleteDC(DesDc);
            ReleaseDC(winPtr, SrcDc);
        }
    }
}
