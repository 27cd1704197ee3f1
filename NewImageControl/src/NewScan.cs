/*
 * A WinForms user control that drives a video-capture interface bound to its picture box: the
 * constructor creates a VideoInput on picScan's window handle, StartPreview opens the first listed
 * device, and the other methods forward capture, resolution, rotation, field-of-view and deskew
 * settings to that one shared interface object. Disposing the control also closes the device.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NewImageControl
{
    public partial class NewScan : UserControl
    {
        private VideoInterface m_VideoIntf = null;
        private string m_DeviceName = null;
        public NewScan()
        {
            InitializeComponent();

            m_VideoIntf = new VideoInput();
            // Reading Handle creates the picture box's native window if it does not exist yet, so
            // the input can be bound to it during construction.
            m_VideoIntf.CreateInput(picScan.Handle);
        }
        
        public void StartPreview()
        {
            
            string[] sDevices = m_VideoIntf.GetDeviceList();
            // With no camera attached this returns quietly, leaves m_DeviceName null and opens
            // nothing.
            if (sDevices.Length == 0)
            {
                return;
            }
            // Only the first device is opened; GetDevNames exposes the full list, but nothing here
            // opens any other entry.
            m_DeviceName = sDevices[0];
            
            m_VideoIntf.OpenDevice(m_DeviceName);
        }

        public void CloseDevice()
        {
            m_VideoIntf.CloseDevice();
        }

        public bool Scan(string sOutFileName)
        {
            return m_VideoIntf.GrabImage(sOutFileName);
        }

        public List<string> GetResolutionList()
        {
            List<string> listResolution = new List<string>();

            // The formats are copied into a new list in the same order.
            string[] asFormats = m_VideoIntf.GetDeviceFormat();
            foreach (string sItem in asFormats)
            {
                listResolution.Add(sItem);
            }

            return listResolution;
        }

        public bool SetResolution(int iResoluIndex)
        {
            // The index is stored on the interface as given, and this method reports true in every
            // case.
            m_VideoIntf.Resolution = iResoluIndex;

            return true;
        }

        public void SetRotateCrop(int iRotateDegree)
        {
            m_VideoIntf.Rotate = iRotateDegree;
        }

        public bool SetScanSize(double dScanWidth, double dScanHeight)
        {
            // The double sizes are narrowed to float before they reach the interface.
            m_VideoIntf.SetDeviceFOV((float)dScanWidth, (float)dScanHeight);

            return true;
        }
        public void SetDeskew(bool bDeskew)
        {
            m_VideoIntf.SetDeviceDeskew(bDeskew);
        }

        public bool GetScanSize(out double dScanWidth, out double dScanHeight)
        {
            Size szFOV = m_VideoIntf.GetDeviceFOV();
            // Size holds integers, so the values returned here are whole numbers even though
            // SetScanSize accepts fractions.
            dScanWidth = szFOV.Width;
            dScanHeight = szFOV.Height;

            return true;
        }
        public string[] GetDevNames()
        {
            return m_VideoIntf.GetDeviceList();
        }
    }
}
