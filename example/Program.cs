using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using PelviMexUtilities;
using TalsaRia;

namespace TalsaRiaExample
{
    /// <summary>
    /// Edits the font, justification and rotation of one template label, kept in the XML file
    /// named by the one argument: loaded from it when it exists, saved into it when the window
    /// closes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: TalsaRiaExample.exe FILE.xml");
                return 2;
            }
            string FileName = args[0];
            CParentForm ParentForm = new CParentForm();
            CLabel Label = new CLabel(ParentForm, 0, "Invoice");
            XmlDocument Document = new XmlDocument();
            if (File.Exists(FileName))
            {
                Document.Load(FileName);
                Label.LoadData(new CSimpleXmlElement(Document.DocumentElement).GetSimpleXmlElement(Label.ElementName));
            }
            else
            {
                Document.AppendChild(Document.CreateElement("Template"));
            }

            TextPropertiesControl TextProperties = new TextPropertiesControl();
            TextProperties.Dock = DockStyle.Top;
            TextProperties.SetProperties(Label.Font, new CForeColor(ParentForm), Label.HorizontalJustification, Label.VerticalJustification);
            RotationPropertiesControl RotationProperties = new RotationPropertiesControl();
            RotationProperties.Dock = DockStyle.Top;
            RotationProperties.SetProperties(Label.Rotation);

            Form Window = new Form();
            Window.Text = "Label properties";
            Window.Controls.Add(RotationProperties);
            Window.Controls.Add(TextProperties);
            Window.FormClosed += delegate
            {
                Label.SaveData(new CSimpleXmlElement(Document.DocumentElement));
                Document.Save(FileName);
            };
            Application.Run(Window);
            return 0;
        }
    }
}
