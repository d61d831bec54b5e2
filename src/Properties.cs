/*
 * Holds the shared constants of the log collector: user-facing texts, the candidate log folders, a
 * temporary staging folder and the name parts of the archive written to the desktop. The paths
 * keep unexpanded environment variables such as %tmp%, so each consumer must expand them before
 * using the file system. A helper builds the text format used when drawing strings.
 */
using System;
using System.Drawing;

namespace SupportTool_GatherLogs
{
    /// <summary>
    /// All members are static and the fields are readonly, so every value is set once when the type
    /// is first used.
    /// </summary>
    class properties
    {
        /// <summary>
        /// Each call returns a new StringFormat, which is IDisposable, so the caller owns it;
        /// FitBlackBox lets glyphs overhang the layout rectangle instead of being clipped, and Near
        /// places the text at its top.
        /// </summary>
        internal static StringFormat getFormat()
        {
            StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox);
            format.LineAlignment = StringAlignment.Near;
            return format;
        }
        /// <summary>
        /// Prefix only; callers append a suffix and zipfileextension to form the archive name on the
        /// desktop.
        /// </summary>
        internal static readonly string zipdestination = "%userprofile%\\Desktop\\ZenremexLogs_";
        /// <summary>
        /// Includes the leading dot, so it is appended directly with no separator.
        /// </summary>
        internal static readonly string zipfileextension = ".zip";
        /// <summary>
        /// Copy target inside tempLogsParentFolder; the zip is built from the parent folder, so the
        /// archive's entries sit under "logs".
        /// </summary>
        internal static readonly string tempLogsFolder = "%tmp%\\Rapport\\logs";
        /// <summary>
        /// Parent of tempLogsFolder; the two share the same prefix, so changing one requires
        /// changing the other to keep the copy target inside the folder that gets zipped.
        /// </summary>
        internal static readonly string tempLogsParentFolder = "%tmp%\\Rapport";
        /// <summary>
        /// Multi-line guidance text in which NewLine gives the platform line break and two leading
        /// spaces indent each line; it tells the user the archive goes to the desktop, which must
        /// stay true to zipdestination.
        /// </summary>
        internal static readonly string appguideline = 
            Environment.NewLine + 
            "  Log collector tool for IBM Zenremex® Rapport & Apex." +
            Environment.NewLine +
            Environment.NewLine +
            "  Zenremex, a leading provider of advanced malware and fraud " +
            Environment.NewLine +
            "  protection solutions, is now part of IBM. IBM® Security." +
            Environment.NewLine +
            Environment.NewLine + 
            "  Zenremex delivers a holistic cybercrime prevention platform " +
            Environment.NewLine +
            "  that helps protect organizations against financial fraud" +
            Environment.NewLine +
            "  and data breaches." +
            Environment.NewLine +           
            Environment.NewLine + 
            Environment.NewLine + 
            "  To collect the IBM Zenremex®  Rapport or Apex Logs, simply click" +
            Environment.NewLine +
            "  on the 'Get Logs' button" +
            Environment.NewLine +
            Environment.NewLine +
            "  The Zip file will be created on your desktop containing the" +
            Environment.NewLine +
            "  encrypted Zenremex logs from your computer." +
            Environment.NewLine + 
            Environment.NewLine + 
            "  Please send this zip file to IBM Zenremex® Support Team.";
        /// <summary>
        /// A full sentence with the address inside, meant to be displayed as is rather than opened
        /// as a link.
        /// </summary>
        internal static readonly string privacyurl = "Visit us to view our complete Privacy Policy at:  http://www.vendor.example/privacy/details/us/en/";
        /// <summary>
        /// Candidate log folders that cover both the older profile layout (Local
        /// Settings\Application Data, All Users\Application Data) and the newer one (AppData\Local,
        /// ProgramData). An entry may be absent on a given machine, and copying a missing folder
        /// through FileCopier ends in DirectoryNotFoundException, so each entry needs an existence
        /// check after expansion.
        /// </summary>
        internal static readonly string[] paths = { 
                                                       "%userprofile%\\Local Settings\\Application Data\\Zenremex\\Rapport\\user\\logs",
                                                       "%allusersprofile%\\Application Data\\Zenremex\\Rapport\\logs",
                                                       "%appdata%\\zenremex\\rapport\\user\\logs",
                                                       "%userprofile%\\AppData\\Local\\Zenremex\\Rapport\\user\\logs",
                                                       "%programdata%\\Zenremex\\Rapport\\logs"
                                                  };
        /// <summary>
        /// Four labels in the order the work runs: locate, copy, compress, finish; index 3, the
        /// last, is the finished state.
        /// </summary>
        internal static readonly string[] progresssteps ={
                                                       "Checking logs location",
                                                       "Copying Files",
                                                       "Compressing",
                                                       "Done"
                                                  };
        /// <summary>
        /// Shown after success; it names the desktop as the location, so it must stay in step with
        /// zipdestination.
        /// </summary>
        internal static readonly string completed = "Log collection has been completed, a compressed ZIP containing all the logs is availble on your desktop";
        /// <summary>
        /// Built by joining literal pieces; only the title is followed by line breaks, and the rest
        /// forms a single paragraph.
        /// </summary>
        internal static readonly string appdescription = "IBM Zenremex® Rapport & Apex log colletor"+
            Environment.NewLine +
            Environment.NewLine +
            "This is the log collector troubleshooting tool for IBM Zenremex® Rapport & Apex." +
            "Zenremex, a leading provider of advanced malware and fraud protection solutions," +
            " is now part of IBM. IBM® Security Zenremex delivers a holistic cybercrime prevention" +
            " platform that helps protect organizations against financial fraud and data breaches." +
            " Hundreds of organizations and hundreds of millions of end users rely on IBM Security Zenremex" +
            " solutions to protect their web applications, computers and mobile devices from" +
            " online threats, such as advanced malware and phishing attacks. With a dedicated," +
            " advanced research team, IBM Security Zenremex’s global intelligence enables our" +
            " service-based platform to be easily deployed and then rapidly adapt to emerging threats";
        /// <summary>
        /// Like privacyurl, a display sentence that carries its address inside and ends with a
        /// trailing space.
        /// </summary>
        internal static readonly string zenremexurl = "For more information visit us at http://www.vendor.example/software/products/en/category/security-framework ";
    }
}
