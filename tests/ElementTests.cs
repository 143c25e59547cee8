/*
 * Tests that each kind of template element survives being saved to XML and loaded into a newly
 * built element. SaveAndLoad writes an element under a Template root, reparses the resulting text,
 * and hands the child named by the element's ElementName to a fresh element, so every checked
 * value must come from the file. SetRegion and AssertRegion, and likewise SetFont and AssertFont,
 * set and then check the same non-default values. Further tests cover repeated saves, missing or
 * unreadable values, the WillBeSeen rule, culture-independent numbers, data columns and the
 * payment button's checks.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml;
using PelviMexUtilities;
using Xunit;

namespace TalsaRia.Tests
{
    public class ElementTests
    {
        /// <summary>
        /// One parent shared by every element in these tests; no test changes it.
        /// </summary>
        static CParentForm ParentForm = new CParentForm();

        /// <summary>
        /// Saves the element into the root of a new document, reads the document back from its
        /// text and loads Fresh from the child the element wrote.
        /// </summary>
        static T SaveAndLoad<T>(T Element, T Fresh) where T : CAttributeBase
        {
            XmlDocument Document = new XmlDocument();
            Document.AppendChild(Document.CreateElement("Template"));
            // The element adds its own child under the root, named by its ElementName, which the
            // load below looks up.
            Element.SaveData(new CSimpleXmlElement(Document.DocumentElement));
            XmlDocument Reread = new XmlDocument();
            // Reparsing the text means the load reads what was actually written, not nodes still
            // held in memory.
            Reread.LoadXml(Document.OuterXml);
            Fresh.LoadData(new CSimpleXmlElement(Reread.DocumentElement).GetSimpleXmlElement(Element.ElementName));
            return Fresh;
        }

        /// <summary>
        /// Sets every value AssertRegion checks, choosing values that differ from the defaults
        /// wherever AssertRegion compares them.
        /// </summary>
        static void SetRegion(CFormObject Element, bool BorderAndFill)
        {
            // Fractional values such as 12.5 and 200.25 check that decimals survive the round
            // trip.
            Element.Region.Position = new PointF(12.5F, 30F);
            Element.Region.Width = 200.25F;
            Element.Region.Height = 40F;
            CBorderAndFillStyle Style = Element.Region.BorderStyle;
            Style.LineStyle.LineColor.Color = Color.Red;
            Style.RoundRadius.Radius = 4F;
            // Two corner flags together check that a combined value is saved and read back whole.
            Style.RoundBorderSide.RoundBorder = CRoundBorderSide.T_ROUND_BORDER.TopLeft | CRoundBorderSide.T_ROUND_BORDER.TopRight;
            Style.TopBottom.TopBottom = false;
            Style.FillOrientation.Angle = 45F;
            // Lines are set up without sides or fill, since their loaded style is expected to have
            // neither.
            if (BorderAndFill)
            {
                Style.BorderSides.Sides = CAttributeBase.T_BORDER_SIDES.Left | CAttributeBase.T_BORDER_SIDES.Bottom;
                // Alpha 128 checks that the fill keeps its transparency as well as its colour.
                Style.FillColor.Color = Color.FromArgb(128, 10, 20, 30);
                Style.FillColor.UseFormScheme = true;
            }
        }

        /// <summary>
        /// Checks what SetRegion wrote; with BorderAndFill false it compares sides and fill with
        /// the values lines are expected to load.
        /// </summary>
        static void AssertRegion(CFormObject Element, bool BorderAndFill)
        {
            Assert.Equal(new RectangleF(12.5F, 30F, 200.25F, 40F), Element.Region.Rectangle);
            CBorderAndFillStyle Style = Element.Region.BorderStyle;
            Assert.Equal(Color.Red, Style.LineStyle.LineColor.Color);
            Assert.Equal(4F, Style.RoundRadius.Radius);
            Assert.Equal(CRoundBorderSide.T_ROUND_BORDER.TopLeft | CRoundBorderSide.T_ROUND_BORDER.TopRight, Style.RoundBorderSide.RoundBorder);
            Assert.False(Style.TopBottom.TopBottom);
            Assert.Equal(45F, Style.FillOrientation.Angle);
            if (BorderAndFill)
            {
                Assert.Equal(CAttributeBase.T_BORDER_SIDES.Left | CAttributeBase.T_BORDER_SIDES.Bottom, Style.BorderSides.Sides);
                Assert.Equal(Color.FromArgb(128, 10, 20, 30), Style.FillColor.Color);
                Assert.True(Style.FillColor.UseFormScheme);
            }
            else
            {
                // For lines, set up with BorderAndFill false, the loaded style is expected to have
                // no sides and a transparent fill.
                Assert.Equal(CAttributeBase.T_BORDER_SIDES.None, Style.BorderSides.Sides);
                Assert.Equal(Color.Transparent, Style.FillColor.Color);
            }
        }

        static void SetFont(CFont Font)
        {
            // A non-default family, a fractional size and two style flags, so each part of the
            // font is checked.
            Font.FontName = "Courier New";
            Font.FontSize = 9.5F;
            Font.FontStyle = FontStyle.Bold | FontStyle.Italic;
        }

        static void AssertFont(CFont Font)
        {
            Assert.Equal("Courier New", Font.FontName);
            Assert.Equal(9.5F, Font.FontSize);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, Font.FontStyle);
        }

        [Fact]
        public void LabelComesBack()
        {
            CLabel Label = new CLabel(ParentForm, 14, "Total");
            SetRegion(Label, true);
            SetFont(Label.Font);
            Label.HorizontalJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre;
            Label.VerticalJustification.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Bottom;
            Label.Rotation.Rotation = CRotation.T_ROTATION.ROTATE_270;

            // The fresh label starts with empty text, so Total can only come from the file.
            CLabel Loaded = SaveAndLoad(Label, new CLabel(ParentForm, 0, ""));

            Assert.Equal("Total", Loaded.Text);
            AssertRegion(Loaded, true);
            AssertFont(Loaded.Font);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre, Loaded.HorizontalJustification.Justification);
            Assert.Equal(CAttributeBase.T_VERTICAL_JUSTIFICATION.Bottom, Loaded.VerticalJustification.Justification);
            Assert.Equal(CRotation.T_ROTATION.ROTATE_270, Loaded.Rotation.Rotation);
        }

        [Fact]
        public void TextValueComesBack()
        {
            CTextValue Value = new CTextValue(ParentForm, 0, "InvoiceNumber");
            Value.Label = "No.";
            SetRegion(Value, true);
            SetFont(Value.Font);
            Value.HorizontalJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right;
            Value.VerticalJustification.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre;
            Value.Rotation.Rotation = CRotation.T_ROTATION.ROTATE_90;

            CTextValue Loaded = SaveAndLoad(Value, new CTextValue(ParentForm, 0, ""));

            // Name, label, region, font, both justifications and rotation are each checked, so any
            // of them missing from the save fails here.
            Assert.Equal("InvoiceNumber", Loaded.TextValueName);
            Assert.Equal("No.", Loaded.Label);
            AssertRegion(Loaded, true);
            AssertFont(Loaded.Font);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right, Loaded.HorizontalJustification.Justification);
            Assert.Equal(CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre, Loaded.VerticalJustification.Justification);
            Assert.Equal(CRotation.T_ROTATION.ROTATE_90, Loaded.Rotation.Rotation);
        }

        [Fact]
        public void ImageValueComesBack()
        {
            CImageValue Image = new CImageValue(ParentForm, "Logo");
            // The space in the hyperlink checks that the text comes back unchanged.
            Image.Hyperlink = "http://localhost/a b";
            SetRegion(Image, true);
            Image.HorizontalJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre;
            Image.Rotation.Rotation = CRotation.T_ROTATION.ROTATE_180;

            CImageValue Loaded = SaveAndLoad(Image, new CImageValue(ParentForm, ""));

            Assert.Equal("Logo", Loaded.ImageValueName);
            Assert.Equal("http://localhost/a b", Loaded.Hyperlink);
            AssertRegion(Loaded, true);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre, Loaded.HorizontalJustification.Justification);
            Assert.Equal(CRotation.T_ROTATION.ROTATE_180, Loaded.Rotation.Rotation);
        }

        [Fact]
        public void PictureValueComesBack()
        {
            CPictureValue Picture = new CPictureValue(ParentForm, "Signature");
            SetRegion(Picture, true);
            Picture.HorizontalJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right;
            Picture.Rotation.Rotation = CRotation.T_ROTATION.ROTATE_90;

            CPictureValue Loaded = SaveAndLoad(Picture, new CPictureValue(ParentForm, ""));

            // The picture element's name is read back through ImageValueName.
            Assert.Equal("Signature", Loaded.ImageValueName);
            AssertRegion(Loaded, true);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right, Loaded.HorizontalJustification.Justification);
            Assert.Equal(CRotation.T_ROTATION.ROTATE_90, Loaded.Rotation.Rotation);
        }

        [Fact]
        public void PageNumberValueComesBack()
        {
            CPageNumberValue Page = new CPageNumberValue(ParentForm, 8, "PageNumber");
            SetRegion(Page, true);
            SetFont(Page.Font);
            Page.HorizontalJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre;

            CPageNumberValue Loaded = SaveAndLoad(Page, new CPageNumberValue(ParentForm, 0, ""));

            // The page number element keeps its name in TextValueName.
            Assert.Equal("PageNumber", Loaded.TextValueName);
            AssertRegion(Loaded, true);
            AssertFont(Loaded.Font);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre, Loaded.HorizontalJustification.Justification);
        }

        [Fact]
        public void PayPalButtonValueComesBack()
        {
            CPayPalButtonValue Button = new CPayPalButtonValue(ParentForm, new PayPalCurrency("GBP", "Pound sterling"), "sales@localhost");
            Button.ImageValueName = "PayNow";
            SetRegion(Button, true);
            Button.HorizontalJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right;
            Button.Rotation.Rotation = CRotation.T_ROTATION.ROTATE_180;

            // Built with no currency and no email, so the code, the name and the email must all be
            // recreated by the load.
            CPayPalButtonValue Loaded = SaveAndLoad(Button, new CPayPalButtonValue(ParentForm, null, ""));

            Assert.Equal("sales@localhost", Loaded.BusinessEmail);
            Assert.Equal("GBP", Loaded.Currency.Code);
            Assert.Equal("Pound sterling", Loaded.Currency.Name);
            Assert.Equal("PayNow", Loaded.ImageValueName);
            AssertRegion(Loaded, true);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right, Loaded.HorizontalJustification.Justification);
            Assert.Equal(CRotation.T_ROTATION.ROTATE_180, Loaded.Rotation.Rotation);
        }

        [Fact]
        public void LinesComeBackWithNoSidesAndATransparentFill()
        {
            CHorizontalLine Horizontal = new CHorizontalLine(ParentForm);
            SetRegion(Horizontal, false);
            // Each line type is saved, reloaded into a new line and checked in one step.
            AssertRegion(SaveAndLoad(Horizontal, new CHorizontalLine(ParentForm)), false);

            CVerticalLine Vertical = new CVerticalLine(ParentForm);
            SetRegion(Vertical, false);
            AssertRegion(SaveAndLoad(Vertical, new CVerticalLine(ParentForm)), false);
        }

        [Fact]
        public void SavingTwiceLeavesOneChild()
        {
            // One element of each kind, each saved twice into the same root below.
            CFormObject[] Elements =
            {
                new CLabel(ParentForm, 0, "a"), new CTextValue(ParentForm, 0, "b"),
                new CImageValue(ParentForm, "c"), new CPictureValue(ParentForm, "d"),
                new CPageNumberValue(ParentForm, 0, "e"), new CPayPalButtonValue(ParentForm, new PayPalCurrency("EUR", "Euro"), "f"),
                new CHorizontalLine(ParentForm), new CVerticalLine(ParentForm),
            };
            XmlDocument Document = new XmlDocument();
            Document.AppendChild(Document.CreateElement("Template"));
            CSimpleXmlElement Root = new CSimpleXmlElement(Document.DocumentElement);
            foreach (CFormObject Element in Elements)
            {
                Element.SaveData(Root);
                // A second save into the same root must replace the first child, not add another.
                Element.SaveData(Root);
            }
            // One child per element, in save order, each named by its element's ElementName.
            Assert.Equal(Elements.Select(e => e.ElementName), Document.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            foreach (XmlNode Child in Document.DocumentElement.ChildNodes)
            {
                var Names = Child.ChildNodes.Cast<XmlNode>().Select(n => n.Name).ToList();
                // Inside each child every name appears once, so the second save repeated no value.
                Assert.Equal(Names.Distinct(), Names);
            }
        }

        [Fact]
        public void RegionRectangleAndMissingSizes()
        {
            CRegion Region = new CRegion(ParentForm);
            Region.Position = new PointF(10, 20);
            Region.Width = 30;
            Region.Height = 40;
            Assert.Equal(new RectangleF(10, 20, 30, 40), Region.Rectangle);

            XmlDocument Document = new XmlDocument();
            Document.AppendChild(Document.CreateElement("Template"));
            CSimpleXmlElement Root = new CSimpleXmlElement(Document.DocumentElement);
            // The region saves its child under Root and later loads from Root, finding that child
            // by name.
            Region.SaveData(Root);
            XmlNode Saved = Document.DocumentElement.FirstChild;
            // Removes the width element, relying on 30 being the only child text equal to it.
            Saved.RemoveChild(Saved.ChildNodes.Cast<XmlNode>().Single(n => n.InnerText == "30"));

            CRegion Loaded = new CRegion(ParentForm);
            // Set to 55 first, so the result shows what a missing width yields.
            Loaded.Width = 55;
            Loaded.LoadData(Root);
            // A missing width loads as 100 rather than keeping 55, while the position and height
            // come from the file.
            Assert.Equal(new RectangleF(10, 20, 100, 40), Loaded.Rectangle);

            // Without a region element at all, the sizes keep their values.
            Loaded.Width = 55;
            Loaded.LoadData(new CSimpleXmlElement(Document.CreateElement("Empty")));
            // Only the position changes, and it becomes 0, 0.
            Assert.Equal(new RectangleF(0, 0, 55, 40), Loaded.Rectangle);
        }

        [Fact]
        public void WillBeSeenFollowsTheBorderAndFillRule()
        {
            CRegion Region = new CRegion(ParentForm);
            CBorderAndFillStyle Style = Region.BorderStyle;
            // A new region is seen with its default sides and fill.
            Assert.True(Region.WillBeSeen);

            Style.BorderSides.Sides = CAttributeBase.T_BORDER_SIDES.None;
            // With no sides, the default fill alone does not make the region seen.
            Assert.False(Region.WillBeSeen);
            Style.FillColor.UseFormScheme = true;
            // A fill from the form scheme, or a red fill colour, makes the region seen even with
            // no sides.
            Assert.True(Region.WillBeSeen);
            Style.FillColor.UseFormScheme = false;
            Style.FillColor.Color = Color.Red;
            Assert.True(Region.WillBeSeen);

            Style.FillColor.Color = Color.Transparent;
            Style.BorderSides.Sides = CAttributeBase.T_BORDER_SIDES.Top;
            // With a transparent fill, one side is enough while its line colour can show.
            Assert.True(Region.WillBeSeen);
            Style.LineStyle.LineColor.Color = Color.White;
            // A white line colour, like a transparent one, leaves the region unseen.
            Assert.False(Region.WillBeSeen);
            Style.LineStyle.LineColor.Color = Color.Transparent;
            Assert.False(Region.WillBeSeen);

            Style.Reset();
            // After Reset the region is seen again, as a new one is.
            Assert.True(Region.WillBeSeen);
        }

        [Fact]
        public void NumbersAreBritishWhateverTheCulture()
        {
            // Saved here and restored in finally, so the cultures set below do not carry over to
            // later tests on this thread.
            CultureInfo Culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The German culture uses a comma as its decimal separator and a dot for grouping,
                // so culture-bound formatting or parsing would fail these checks.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("1234.5", CNumericGlobalization.DoubleToBritishString(1234.5));
                // A comma is accepted as grouping, while two dots are rejected with
                // FormatException.
                Assert.Equal(1234.5, CNumericGlobalization.BritishStringToDouble("1,234.5"));
                Assert.Throws<FormatException>(() => CNumericGlobalization.BritishStringToDouble("1.2.3"));

                CDataColumn Column = new CDataColumn();
                Column.Width = 2.5F;
                XmlDocument Document = new XmlDocument();
                Document.AppendChild(Document.CreateElement("Column"));
                CSimpleXmlElement Root = new CSimpleXmlElement(Document.DocumentElement);
                Column.SaveData(Root);
                // An extra child whose text is not a number, for the default check below.
                Root.AddChildElement("NotANumber", "abc");

                // Loading under French, a different culture from the save, shows that the saved
                // text does not depend on the culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
                CDataColumn Loaded = new CDataColumn();
                Loaded.LoadData(Root);
                Assert.Equal(2.5F, Loaded.Width);
                // The width also reads back as 2.5 through the element's own number helper.
                Assert.Equal(2.5, Root.GetElementAsDouble(Comm.strings.SX_COLUMN_WIDTH, 0));
                // Text that does not parse and a missing element both give the supplied default,
                // 7.
                Assert.Equal(7.0, Root.GetElementAsDouble("NotANumber", 7));
                Assert.Equal(7.0, Root.GetElementAsDouble("Missing", 7));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = Culture;
            }
        }
    }

    public class DataColumnTests
    {
        [Fact]
        public void DefaultJustificationComesFromTheTable()
        {
            // The table gives item code Left, quantity Right and amount due Centre; a name absent
            // from it gets Right.
            var Cases = new[]
            {
                Tuple.Create(Comm.strings.STD_COLUMN_ITEMCODE, CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                Tuple.Create(Comm.strings.STD_COLUMN_QUANTITY, CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
                Tuple.Create(Comm.strings.STD_COLUMN_AMOUNT_DUE, CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre),
                Tuple.Create("NoSuchColumn", CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
            };
            foreach (var Case in Cases)
            {
                // A new column for each case, so no earlier DataName affects the result.
                CDataColumn Column = new CDataColumn();
                Column.DataName = Case.Item1;
                Assert.Equal(Case.Item2, Column.Justification);
            }
        }

        [Fact]
        public void ActualHeadingFallsBackToTheDefaultHeading()
        {
            CDataColumn Column = new CDataColumn();
            Column.DefaultHeading = "Qty";
            // Before Heading is set, ActualHeading gives DefaultHeading; once Heading is set, it
            // takes precedence.
            Assert.Equal("Qty", Column.ActualHeading);
            Column.Heading = "Quantity";
            Assert.Equal("Quantity", Column.ActualHeading);
        }

        [Fact]
        public void AColumnComesBackAndAWidthThatIsNoNumberKeepsTheEarlierWidth()
        {
            CDataColumn Column = new CDataColumn();
            Column.DataName = Comm.strings.STD_COLUMN_DESCRIPTION;
            Column.InUse = true;
            Column.Heading = "Item";
            Column.DefaultHeading = "Description";
            Column.Width = 3.25F;
            XmlDocument Document = new XmlDocument();
            Document.AppendChild(Document.CreateElement("Column"));
            CSimpleXmlElement Root = new CSimpleXmlElement(Document.DocumentElement);
            // Every field holds a non-default value, so each must survive the save.
            Column.SaveData(Root);

            CDataColumn Loaded = new CDataColumn();
            Loaded.LoadData(Root);
            Assert.Equal(Comm.strings.STD_COLUMN_DESCRIPTION, Loaded.DataName);
            Assert.True(Loaded.InUse);
            Assert.Equal("Item", Loaded.Heading);
            Assert.Equal("Description", Loaded.DefaultHeading);
            Assert.Equal(3.25F, Loaded.Width);

            // The indexer finds the width child by name, and its text is replaced with something
            // that is not a number.
            Document.DocumentElement[Comm.strings.SX_COLUMN_WIDTH].InnerText = "wide";
            Loaded.Width = 1.5F;
            Loaded.LoadData(Root);
            // Unlike a missing region width, which loads as 100, an unreadable column width leaves
            // the earlier 1.5 in place.
            Assert.Equal(1.5F, Loaded.Width);
        }
    }

    public class PayPalButtonTests
    {
        [Fact]
        public void OkNeedsAnEmailAndACurrencyAndTheLinkNeedsAnEmail()
        {
            CPayPalButtonValue Button = new CPayPalButtonValue(new CParentForm(), new PayPalCurrency("GBP", "Pound sterling"), "sales@localhost");
            // OK needs both a currency and a non-empty business email.
            Assert.True(Button.OK);
            Button.Currency = null;
            Assert.False(Button.OK);
            Button.Currency = new PayPalCurrency("GBP", "Pound sterling");
            Button.BusinessEmail = "";
            Assert.False(Button.OK);
            // With no email the link comes back empty, whatever the reference and amount.
            Assert.Equal("", Button.PayPalLink("INV 1", 10.5m));
            // The button image is read from the type itself, with no instance needed.
            Assert.NotNull(CPayPalButtonValue.PayPalButtonImage);
        }
    }
}
