/*
 * Application-wide settings: tool folders, the work folder, the TDeint presets, the text appended
 * to every generated script and the encoder defaults copied into each new Project. Form1 reads
 * and writes it as config.xml with XmlSerializer.
 */
using System;
using System.Collections;

namespace WindowsFormsApplication1
{
    public class SaveData
    {
        /// <summary>
        /// Each item is a string[2]: {display name, arguments placed inside TDeint(...)}.
        /// </summary>
        public ArrayList IMode = new ArrayList();
        public string DGIndexDir = "", AviSynthDir = "", CriSpursCoderDir = "", MP4BoxDir = "", NeroDir = "";
        public string AacEditDir = "", Eac3ToDir = "", WorkDir = "", LastVideoDir = "", AviSynthText = "";
        /// <summary>
        /// Encoder defaults: indexes into Form1's option tables, each default being the entry that
        /// adds no option, and the numbers that the batch builder leaves out at these values.
        /// </summary>
        public int ProcPriority = 2, FileReader = 0, YUVConv = 0, Profile = 2, Level = 8, Entropy = 0, Color = 0, ScanMode = 0;
        public int IDRPicture = 60, IPicture = 60, BPicture = 1, SPSFreq = 1, PPSFreq = 1;
    }
}
