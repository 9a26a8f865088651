/*
 * Reads three settings from Config.xml in the application's base directory into static properties,
 * so each construction of a Config overwrites the values every caller reads.
 */
using System.Xml;

namespace ScreenShot.Code
{
    public class Config
    {
        public static string HostAppName { get; set; }
        public static string HostAppTitle { get; set; }
        public static string ImagePath { get; set; }

        public Config()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Config.xml"));
            // The root element must be named step, and each child below must exist, or a
            // NullReferenceException is thrown.
            XmlNode xmlNode = xmlDoc.SelectSingleNode("step");

            HostAppName = xmlNode.SelectSingleNode("HostAppName").InnerText;
            HostAppTitle = xmlNode.SelectSingleNode("HostAppTitle").InnerText;
            ImagePath = xmlNode.SelectSingleNode("ImagePath").InnerText;
        }
    }
}
