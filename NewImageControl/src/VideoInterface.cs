/*
 * Declares the value types exchanged with a video capture device and the interface a device
 * backend implements: opening and closing the device, reading and writing its settings, grabbing
 * images, and returning OCR, QR code and barcode results. The structs are plain data bundles that
 * are read through Get methods and written back whole through the matching Set methods.
 */
using System;
using System.Drawing;

namespace NewImageControl
{
    /// <summary>
    /// Holds two groups of parallel arrays, one indexed by control and one by property; at each
    /// index the has-flag, the auto flag and the value together describe one setting.
    /// </summary>
    public struct DevicePropertices
    {
        public bool[] hasControl;
        public bool[] ctrlAuto;
        public int[] control;
        public bool[] hasPropertices;
        public bool[] propAuto;
        public int[] propertices;      

        /// <summary>
        /// Allocates every array so that each group shares one length; for example, numCtrl 3 gives
        /// hasControl, control and ctrlAuto three entries each, starting false, 0 and false. The
        /// default struct value leaves all six arrays null instead.
        /// </summary>
        public DevicePropertices(int numCtrl, int numProp)
        {
            this.hasControl = new bool[numCtrl];
            this.control = new int[numCtrl];
            this.ctrlAuto = new bool[numCtrl];
            this.hasPropertices = new bool[numProp];
            this.propertices = new int[numProp];
            this.propAuto = new bool[numProp];
        }
    }

    /// <summary>
    /// Because this is a struct, GetDeviceEnhance hands back a copy, so edits to it only take
    /// effect once it is passed to SetDeviceEnhance.
    /// </summary>
    public struct EnhanceParameter
    {
        public bool enhance;
        public int hue;
        public int saturate;
        public int gain;
        public int sharp;
        public int smooth;
        public float contrast;
        public float gamma;
        public float sharpScale;
        public float smoothSigma;
        public float vignetting;
    }
    
    public struct ExposureParameter
    {
        public bool AutoExp;
        public int MinExp;
        public int MaxExp;
        public int LowVal;
        public int HighVal; 
    }

    interface VideoInterface
    {
        void CloseDevice();
        void CreateInput(IntPtr handle);
        /// <summary>
        /// The out parameters carry the value and its auto flag, and the bool return is the only
        /// success signal, so check it before trusting the outputs.
        /// </summary>
        bool GetDeviceControl(int index, out int value, out bool auto);
        ExposureParameter GetDeviceCustomExposure();
        bool GetDeviceCustomExposureEnable();
        Size GetDeviceDPI();
        EnhanceParameter GetDeviceEnhance();
        int GetDeviceExposure();
        /// <summary>
        /// Unlike the parameterless overload, this one also reports the current exposure range
        /// through nExpMin and nExpMax.
        /// </summary>
        void GetDeviceExposure(out int nExpVal, out int nExpMin, out int nExpMax);
        string[] GetDeviceFormat();
        Size GetDeviceFOV();
        string[] GetDeviceList();
        DevicePropertices GetDevicePropertices();
        bool GetVideoProcAmp(int index, out int value, out bool auto);
        bool GrabImage(string filename);
        bool OpenDevice(string dName);
        void ReleaseVideoInput();
        void SetBinarizeAdaptive(float nRate, int nX, int nY, int nLow, int nHigh);
        void SetColorPreview(bool isEnable);
        void SetDeskewPreview(bool isEnable);
        void SetDeviceBarcode(bool isEnable);
        void SetDeviceCustomExposure(ExposureParameter values);
        void SetDeviceCustomExposure(bool enable);
        void SetDeviceDeskew(bool isEnable);
        void SetDeviceEnhance(EnhanceParameter value);
        void SetDeviceExposure(int value);
        void SetDeviceFOV(float x, float y);
        void SetDeviceNotifyWindow(IntPtr winHandle);
        void SetDeviceOCR(bool isEnable);
        void SetDevicePropertices(DevicePropertices values);
        void SetDeviceQRcode(bool isEnable);
        void SetDeviceWatermark(string content, string fontName, Rectangle rect, float fontSize, int color, int opacity);
        void SetGrabbedDPI(Size value);
        void SetOCRLanguage(int lang);
        void ShowDevicePages();
        void StartAutoGrab(bool isTimer, int msec, string filePath, string fileExt);
        void StopAutoGrab();
        string DoOCR(string filename, int lang);
        string GetOCRResult();
        string[] GetQRcodeResult();
        string[] GetBarcodeResult();
        bool JpegToPdf(string[] files, string outFilename);
        bool CombineImages(string[] input, string output, bool isHorizontal);

        int BinarizeMethod { get; set; }
        int ColorMode { get; set; }
        string DeviceType { get; }
        bool IsCamOpened { get; }
        /// <summary>
        /// This property is write-only, so a caller that needs the current quality must keep track
        /// of it.
        /// </summary>
        float JpegQuality { set; }
        int Resolution { get; set; }
        int Rotate { get; set; }
        bool WatermarkEnable { get; set; }
    }
}
