/*
 * One conversion job's settings, edited through the main window and saved or opened as a .abe
 * XML file. Crop indexes are 0 left, 1 right, 2 top and 3 bottom.
 */
using System;

namespace WindowsFormsApplication1
{
    public class Project
    {
        public int OutputSize = 3, AspectRatio = 0, FrameRate = 0, DeinterMode = 0, Delay = 0;
        public bool Deinterlace, VBR, SubChk, AC3Chk;
        public int[] BitRate = { 3000, 4000 };
        public int[] Crop = new int[4];
        public double AQuality = 0.5;
        public string AviSynthTxt = "";
        public string VideoFull = "", VideoFile = "", BaseName = "", DGprj = "", MP4File = "", Name = "", BatFile = "", AC3File = "", AACFile = "";
        public int ProcPriority = 2, FileReader = 0, YUVConv = 0, Profile = 2, Level = 8, Entropy = 0, Color = 0, ScanMode = 0;
        public int IDRPicture = 60, IPicture = 60, BPicture = 1, SPSFreq = 1, PPSFreq = 1;

        /// <summary>
        /// A job can be queued when it has a name, an index file and an MP4 path, and every crop
        /// edge is 0 or a positive multiple of 16.
        /// </summary>
        public bool Check() {
            if (Name.Length == 0 || DGprj.Length == 0 || MP4File.Length == 0) return false;
            foreach (int c in Crop) {
                if (c < 0 || c % 16 != 0) return false;
            }
            return true;
        }

        /// <summary>
        /// True when any edge is cropped, so the encoder gets -crop instead of -scale.
        /// </summary>
        public bool CropChk() {
            foreach (int c in Crop) {
                if (c != 0) return true;
            }
            return false;
        }
    }
}
