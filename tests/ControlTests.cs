/*
 * xUnit tests for the WinForms property editors, the drop-down pickers, grid snapping and the
 * rounded-rectangle path builder. The editor tests log each PropertiesWillChange and
 * PropertiesChanged as a string snapshot of the attribute objects. That lets a test check that a
 * user edit writes its value between the two events, and that SetProperties only shows values.
 * Picker tests click the picker's button and drive the modal drop-down from Application.Idle. The
 * grid test records drawing calls through a RealProxy. Parallel runs are turned off for the
 * assembly because these tests show forms and share static state such as Application.Idle and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalsaRia.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from a fresh control and
    /// fresh attribute objects, all wired to the same event log.
    /// </summary>
    public class TextPropertiesControlTests
    {
        /// <summary>
        /// The size 12 is what the spin box is expected to show once SetProperties runs; the
        /// attribute objects are built with no parent.
        /// </summary>
        CFont Font = new CFont(null, 12);
        CForeColor Colour = new CForeColor(null);
        CHorizontalJustification HJust = new CHorizontalJustification(null);
        CVerticalJustification VJust = new CVerticalJustification(null);
        TextPropertiesControl Control = new TextPropertiesControl();
        List<string> Events = new List<string>();

        /// <summary>
        /// Each handler appends the state as it is when the event fires, so the log shows whether
        /// the objects were written before or after each event.
        /// </summary>
        public TextPropertiesControlTests()
        {
            Control.PropertiesWillChange += delegate { Events.Add("will " + State()); };
            Control.PropertiesChanged += delegate { Events.Add("changed " + State()); };
        }

        /// <summary>
        /// Joins every value the control edits into one space-separated string; the colour goes in
        /// by name, so Color.Red gives Red.
        /// </summary>
        string State()
        {
            return string.Join(" ", Font.FontName, Font.FontSize, Font.FontStyle, HJust.Justification, VJust.Justification, Colour.Color.Name);
        }

        /// <summary>
        /// Searches nested children, and Single throws when the name is missing or appears twice,
        /// so a renamed control fails the test at once.
        /// </summary>
        T Find<T>(string Name) where T : Control
        {
            return (T)Control.Controls.Find(Name, true).Single();
        }

        /// <summary>
        /// The edit raises PropertiesWillChange while the objects still hold the old values, then
        /// PropertiesChanged once they hold new ones.
        /// </summary>
        void AssertEdit(Action Edit)
        {
            // Taken before the edit so the first event can be compared with it.
            string Before = State();
            Events.Clear();
            Edit();
            // Exactly two events are expected: an edit that raises either event twice, or not at
            // all, fails here.
            Assert.Equal(2, Events.Count);
            Assert.Equal("will " + Before, Events[0]);
            Assert.Equal("changed " + State(), Events[1]);
            // The edit must really change a value, so each call in a test has to pick a value
            // different from the current one.
            Assert.NotEqual(Before, State());
        }

        [Fact]
        public void SetPropertiesShowsTheValuesAndRaisesNothing()
        {
            Font.FontName = FontFamily.GenericSerif.Name;
            Font.FontStyle = FontStyle.Bold | FontStyle.Underline;
            Colour.Color = Color.Red;
            HJust.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right;
            VJust.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre;

            // Shows the objects' values in the child controls; the checks below find each child by
            // its designer name.
            Control.SetProperties(Font, Colour, HJust, VJust);

            Assert.Equal(FontFamily.GenericSerif.Name, Find<FontPickerControl>("fontPicker").Family);
            Assert.Equal(12m, Find<NumericUpDown>("numericUpDown1").Value);
            Assert.True(Find<CheckBox>("checkBoxBold").Checked);
            Assert.False(Find<CheckBox>("checkBoxItalic").Checked);
            Assert.True(Find<CheckBox>("checkBoxUnderline").Checked);
            // The three horizontal boxes in the order Left, Centre, Right; only Right is checked
            // for Right justification.
            Assert.Equal(new[] { false, false, true }, new[] { "checkBoxLeft", "checkBoxCentre", "checkBoxRight" }.Select(n => Find<CheckBox>(n).Checked));
            Assert.Equal(new[] { false, true, false }, new[] { "checkBoxTop", "checkBoxVCentre", "checkBoxBottom" }.Select(n => Find<CheckBox>(n).Checked));
            Assert.Equal(Color.Red, Find<ColorPicker>("colourPicker").Value);
            // Setting the child controls' values here must not reach the owner's handlers as
            // edits.
            Assert.Empty(Events);

            // A size outside the spin box's range shows at its nearest end.
            Font.FontSize = 120;
            Control.SetProperties(Font, Colour, HJust, VJust);
            Assert.Equal(100m, Find<NumericUpDown>("numericUpDown1").Value);
            // Only the display is held at the end of the range; the object itself keeps 120.
            Assert.Equal(120F, Font.FontSize);
            Assert.Empty(Events);
        }

        [Fact]
        public void AFamilyThatIsNotInstalledIsReplacedByOneThatIs()
        {
            Font.FontName = "No Such Family";
            Control.SetProperties(Font, Colour, HJust, VJust);
            // SetProperties writes the substitute family into the object itself, yet still raises
            // no event.
            Assert.Contains(FontFamily.Families, f => f.Name == Font.FontName);
            Assert.Empty(Events);
        }

        [Fact]
        public void EachEditIsWrittenBetweenTheTwoEvents()
        {
            // Starts from sans serif so that switching to monospace below is a real change, as
            // AssertEdit requires.
            Font.FontName = FontFamily.GenericSansSerif.Name;
            Control.SetProperties(Font, Colour, HJust, VJust);

            AssertEdit(() => Find<FontPickerControl>("fontPicker").Family = FontFamily.GenericMonospace.Name);
            Assert.Equal(FontFamily.GenericMonospace.Name, Font.FontName);
            // 14 differs from the starting 12, so the spin box change counts as an edit.
            AssertEdit(() => Find<NumericUpDown>("numericUpDown1").Value = 14);
            Assert.Equal(14F, Font.FontSize);
            AssertEdit(() => Find<CheckBox>("checkBoxBold").Checked = true);
            AssertEdit(() => Find<CheckBox>("checkBoxItalic").Checked = true);
            AssertEdit(() => Find<CheckBox>("checkBoxUnderline").Checked = true);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline, Font.FontStyle);
            // Unchecking Bold clears only that flag and leaves Italic and Underline set.
            AssertEdit(() => Find<CheckBox>("checkBoxBold").Checked = false);
            Assert.Equal(FontStyle.Italic | FontStyle.Underline, Font.FontStyle);
            AssertEdit(() => Find<CheckBox>("checkBoxRight").Checked = true);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right, HJust.Justification);
            AssertEdit(() => Find<CheckBox>("checkBoxCentre").Checked = true);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre, HJust.Justification);
            // The horizontal boxes act as one choice: checking Centre clears Right.
            Assert.False(Find<CheckBox>("checkBoxRight").Checked);
            AssertEdit(() => Find<CheckBox>("checkBoxLeft").Checked = true);
            Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left, HJust.Justification);
            // Bottom comes before VCentre and Top so that each of the three vertical edits changes
            // the justification from the one before it.
            AssertEdit(() => Find<CheckBox>("checkBoxBottom").Checked = true);
            Assert.Equal(CAttributeBase.T_VERTICAL_JUSTIFICATION.Bottom, VJust.Justification);
            Assert.False(Find<CheckBox>("checkBoxTop").Checked);
            AssertEdit(() => Find<CheckBox>("checkBoxVCentre").Checked = true);
            Assert.Equal(CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre, VJust.Justification);
            AssertEdit(() => Find<CheckBox>("checkBoxTop").Checked = true);
            Assert.Equal(CAttributeBase.T_VERTICAL_JUSTIFICATION.Top, VJust.Justification);
            AssertEdit(() => Find<ColorPicker>("colourPicker").Value = Color.Blue);
            Assert.Equal(Color.Blue, Colour.Color);
        }

        [Fact]
        public void UncheckingAJustificationFallsBackAsItsCommentSays()
        {
            Control.SetProperties(Font, Colour, HJust, VJust);
            // Each case holds the box to check and then uncheck, the box expected to end up
            // checked, and the justification name expected afterwards. For example, unchecking
            // Right leaves Left checked and HJust at Left, while unchecking Top leaves Bottom.
            var Cases = new[]
            {
                Tuple.Create("checkBoxRight", "checkBoxLeft", "Left"),
                Tuple.Create("checkBoxCentre", "checkBoxLeft", "Left"),
                Tuple.Create("checkBoxLeft", "checkBoxCentre", "Centre"),
                Tuple.Create("checkBoxBottom", "checkBoxVCentre", "Centre"),
                Tuple.Create("checkBoxVCentre", "checkBoxBottom", "Bottom"),
                Tuple.Create("checkBoxTop", "checkBoxBottom", "Bottom"),
            };
            foreach (var Case in Cases)
            {
                // Checking first ensures the uncheck below starts from a checked box, even when
                // the box was not checked before.
                Find<CheckBox>(Case.Item1).Checked = true;
                Find<CheckBox>(Case.Item1).Checked = false;
                Assert.True(Find<CheckBox>(Case.Item2).Checked, Case.Item1);
                // checkBoxCentre is matched exactly because checkBoxVCentre also contains Centre
                // and must read the vertical justification.
                string Justification = Case.Item1.Contains("Left") || Case.Item1.Contains("Right") || Case.Item1 == "checkBoxCentre"
                    ? HJust.Justification.ToString() : VJust.Justification.ToString();
                Assert.Equal(Case.Item3, Justification);
            }
        }

        [Fact]
        public void ShowJustificationFalseHidesThatRow()
        {
            // The row can only report Visible as true while its parents are shown, so the control
            // sits on a shown form.
            using (Form Owner = new Form())
            {
                Owner.Controls.Add(Control);
                Owner.Show();
                // TableLayoutPanel derives from Panel, so the row found by name is held as a
                // Panel.
                Panel Row = Find<TableLayoutPanel>("tableLayoutPanelJust");
                Assert.True(Row.Visible);
                Control.ShowJustification = false;
                Assert.False(Row.Visible);
            }
        }
    }

    public class RotationPropertiesControlTests
    {
        [Fact]
        public void SetPropertiesShowsTheRotationAndChoosingOneWritesItBetweenTheEvents()
        {
            RotationPropertiesControl Control = new RotationPropertiesControl();
            CRotation Rotation = new CRotation(new CParentForm());
            List<string> Events = new List<string>();
            Control.PropertiesWillChange += delegate { Events.Add("will " + Rotation.Rotation); };
            Control.PropertiesChanged += delegate { Events.Add("changed " + Rotation.Rotation); };
            // Searched through nested children; Single fails if the combo box is renamed or
            // duplicated.
            ComboBox Combo = (ComboBox)Control.Controls.Find("rotationCombobox1", true).Single();

            Rotation.Rotation = CRotation.T_ROTATION.ROTATE_180;
            Control.SetProperties(Rotation);
            // The combo's items follow the order of Choices below, so ROTATE_180 sits at index 2.
            Assert.Equal(2, Combo.SelectedIndex);
            Assert.Empty(Events);

            var Choices = new[] { CRotation.T_ROTATION.NO_ROTATION, CRotation.T_ROTATION.ROTATE_90, CRotation.T_ROTATION.ROTATE_180, CRotation.T_ROTATION.ROTATE_270 };
            // Starting from index 2, the order 1, 3, 0, 2 makes every selection differ from the
            // previous one, so each selection raises the events.
            foreach (int Index in new[] { 1, 3, 0, 2 })
            {
                CRotation.T_ROTATION Before = Rotation.Rotation;
                Events.Clear();
                Combo.SelectedIndex = Index;
                // The first event still sees the old rotation and the second sees the one chosen.
                Assert.Equal(new[] { "will " + Before, "changed " + Choices[Index] }, Events);
            }
        }
    }

    public class PickerTests
    {
        /// <summary>
        /// Shows the picker on a form, clicks its drop-down button and hands the open drop-down
        /// to Pick while its modal loop runs. Returns whether a drop-down opened.
        /// </summary>
        static bool PickThroughDropDown(PickerBase Picker, Action<Form> Pick)
        {
            // Stays false when no modal drop-down appears, as for a read-only picker.
            bool Opened = false;
            using (Form Owner = new Form())
            {
                Owner.Controls.Add(Picker);
                Owner.Show();
                // Declared before it is assigned so the handler can remove itself.
                EventHandler Idle = null;
                Idle = delegate
                {
                    // The drop-down is found as the open modal form; idles before it shows find
                    // none, so the handler returns and waits for the next idle.
                    Form DropDown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (DropDown == null) return;
                    // Removed before Pick runs so idles raised inside Pick cannot enter the
                    // handler again.
                    Application.Idle -= Idle;
                    Opened = true;
                    // Closing in finally ends the modal loop even when an assertion in Pick
                    // throws, so the test fails instead of hanging.
                    try { Pick(DropDown); }
                    finally { DropDown.Close(); }
                };
                Application.Idle += Idle;
                // The picker has exactly one child button, and clicking it is what opens the
                // drop-down.
                Picker.Controls.OfType<Button>().Single().PerformClick();
                Application.DoEvents();
                // Application.Idle is static, so the handler is also removed here for the case
                // where no drop-down opened and it never removed itself.
                Application.Idle -= Idle;
            }
            return Opened;
        }

        /// <summary>
        /// Yields every descendant depth-first, each parent before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control Parent)
        {
            foreach (Control c in Parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        [Fact]
        public void PickersShowAValueSetByCodeAsText()
        {
            ColorPicker Colour = new ColorPicker();
            int Raised = 0;
            Colour.ValueChanged += delegate { Raised++; };
            Colour.Value = Color.Red;
            Assert.Equal("Red", Colour.Text);
            // Setting Value from code raises ValueChanged once.
            Assert.Equal(1, Raised);

            FontPicker Font = new FontPicker();
            Font.Value = new Font(FontFamily.GenericSerif, 14F);
            // Only the family name and the size are checked, not the exact text format.
            Assert.Contains(FontFamily.GenericSerif.Name, Font.Text);
            Assert.Contains("14", Font.Text);

            DashStylePicker Dash = new DashStylePicker();
            Dash.Value = DashStyle.DashDot;
            Assert.Equal("DashDot", Dash.Text);
        }

        [Fact]
        public void ColorPickerTakesAColourPickedInTheColourEditor()
        {
            ColorPicker Picker = new ColorPicker();
            int Raised = 0;
            Picker.ValueChanged += delegate { Raised++; };
            Assert.True(PickThroughDropDown(Picker, DropDown =>
            {
                // The editor's own list takes the choice and closes the drop-down through the
                // picker's editor service, as a click on it does.
                All(DropDown).OfType<ListBox>().First(l => l.Visible).SelectedItem = Color.Blue;
                Picker.CloseDropDown();
            }));
            // A single ValueChanged for the colour taken from the editor.
            Assert.Equal(Color.Blue, Picker.Value);
            Assert.Equal(1, Raised);
        }

        [Fact]
        public void DashStylePickerListPaintsEveryStyleAndTakesTheOneChosen()
        {
            DashStylePicker Picker = new DashStylePicker();
            int Raised = 0;
            Picker.ValueChanged += delegate { Raised++; };
            Assert.True(PickThroughDropDown(Picker, DropDown =>
            {
                // The dash-style drop-down holds its list as its first control.
                ListBox List = (ListBox)DropDown.Controls[0];
                // One item per DashStyle value, in the order Enum.GetNames gives.
                Assert.Equal(Enum.GetNames(typeof(DashStyle)), List.Items.Cast<object>().Select(i => i.ToString()));
                using (Bitmap Shot = new Bitmap(List.Width, List.Height))
                {
                    List.DrawToBitmap(Shot, new Rectangle(0, 0, List.Width, List.Height));
                    for (int i = 0; i < List.Items.Count; i++)
                    {
                        // The swatch is white but for its dashed line, drawn in WindowText.
                        Rectangle Row = List.GetItemRectangle(i);
                        // p runs over a 36 by 7 block, with column p % 36 and row p / 36, offset 4
                        // right and 6 down from the row's corner. For example, p = 40 reads x =
                        // Left + 8, y = Top + 7. The row passes if any pixel in the block has
                        // brightness under 0.3.
                        Assert.Contains(Enumerable.Range(0, 36 * 7), p => Shot.GetPixel(p % 36 + Row.Left + 4, Row.Top + 6 + p / 36).GetBrightness() < 0.3);
                    }
                }
                // Selecting the item is enough; the helper closes the drop-down afterwards.
                List.SelectedItem = DashStyle.Dot;
            }));
            Assert.Equal(DashStyle.Dot, Picker.Value);
            Assert.Equal(1, Raised);
        }

        [Fact]
        public void AReadOnlyPickerOpensNothing()
        {
            ColorPicker Picker = new ColorPicker();
            Picker.ReadOnly = true;
            // No modal form shows, so the pick action never runs and the helper returns false.
            Assert.False(PickThroughDropDown(Picker, DropDown => { }));
            // The value stays white, the value the picker has when nothing has set it.
            Assert.Equal(Color.White, Picker.Value);
        }
    }

    public class SnapToGridTests
    {
        /// <summary>
        /// Each test gets its own snapper over a fresh display form.
        /// </summary>
        CSnapToGrid Grid = new CSnapToGrid(new CDisplayForm(new CParentForm()));

        [Fact]
        public void CoordinatesAndPointsRoundToTheNearestMultipleOfEight()
        {
            // Halfway rounds up, with 4 giving 8 and 13 giving 16; on the negative side the
            // expected results are 0 for -6 and -8 for -13.
            Assert.Equal(new float[] { 0, 8, 16, 0, -8 }, new[] { 3.9F, 4F, 13F, -6F, -13F }.Select(c => Grid.SnapToGrid(c)));
            // Each coordinate of a point snaps on its own: 3.9 to 0 and 13 to 16.
            Assert.Equal(new PointF(0, 16), Grid.SnapToGrid(3.9F, 13F));
        }

        [Fact]
        public void ARegionSnapsAndReportsOnlyAChangedSize()
        {
            CRegion Region = new CRegion(new CParentForm());
            Region.Position = new PointF(5, 11);
            Region.Width = 3;
            Region.Height = 21;
            // Position 5, 11 snaps to 8, 8 and the size 3 by 21 to 8 by 24; the size changed, so
            // the call returns true.
            Assert.True(Grid.SnapToGrid(ref Region));
            Assert.Equal(new RectangleF(8, 8, 8, 24), Region.Rectangle);

            Region.Position = new PointF(13, 2);
            // The position moves to 16, 0 but the size stays 8 by 24, so false comes back although
            // the region moved.
            Assert.False(Grid.SnapToGrid(ref Region));
            Assert.Equal(new RectangleF(16, 0, 8, 24), Region.Rectangle);
        }

        /// <summary>
        /// Records the lines drawn on an InterfaceGraphics that the test hands in.
        /// </summary>
        class RecordingGraphics : RealProxy
        {
            public List<string> Lines = new List<string>();

            public RecordingGraphics() : base(typeof(InterfaceGraphics)) { }

            public override IMessage Invoke(IMessage Message)
            {
                IMethodCallMessage Call = (IMethodCallMessage)Message;
                // Only five-argument DrawLine calls are kept; the first argument is dropped and
                // the remaining four are joined by commas.
                if (Call.MethodName == "DrawLine" && Call.ArgCount == 5)
                    Lines.Add(string.Join(",", Call.Args.Skip(1)));
                // An empty return with no out arguments lets each call finish without drawing
                // anything.
                return new ReturnMessage(null, null, 0, Call.LogicalCallContext, Call);
            }
        }

        [Fact]
        public void GridLinesCoverTheParentFormEdgesIncluded()
        {
            CParentForm ParentForm = new CParentForm();
            ParentForm.Position = new PointF(10, 20);
            ParentForm.Width = 20;
            ParentForm.Height = 12;
            RecordingGraphics Recorder = new RecordingGraphics();

            new CSnapToGrid(new CDisplayForm(ParentForm)).DrawGridLines((InterfaceGraphics)Recorder.GetTransparentProxy());

            // A form at 10, 20 sized 20 by 12 gets vertical lines every 8 from x = 10 (at 10, 18
            // and 26) plus one on the right edge at 30. Horizontal lines then follow at y = 20 and
            // 28, plus the bottom edge at 32. Each line spans the whole form.
            Assert.Equal(new[]
            {
                "10,20,10,32", "18,20,18,32", "26,20,26,32", "30,20,30,32",
                "10,20,30,20", "10,28,30,28", "10,32,30,32",
            }, Recorder.Lines);
        }
    }

    public class RoundedRectangleTests
    {
        [Fact]
        public void OnlyTheChosenCornersAreRounded()
        {
            // Radius 10 on a 100 by 50 rectangle, rounding only the top-left and bottom-right
            // corners.
            using (GraphicsPath Path = RoundedRectangle.Create(0, 0, 100, 50, 10,
                RoundedRectangle.RectangleCorners.TopLeft | RoundedRectangle.RectangleCorners.BottomRight))
            {
                PointF[] Points = Path.PathPoints;
                // A rounded corner's own point is cut away by its arc, while the square corners
                // keep theirs.
                Assert.DoesNotContain(new PointF(0, 0), Points);
                Assert.DoesNotContain(new PointF(100, 50), Points);
                Assert.Contains(new PointF(100, 0), Points);
                Assert.Contains(new PointF(0, 50), Points);
                // The arcs still reach the edges, so the bounds stay the full rectangle.
                Assert.Equal(new RectangleF(0, 0, 100, 50), Path.GetBounds());
                // The last point carries the CloseSubpath flag, so the outline is closed.
                Assert.Equal((byte)PathPointType.CloseSubpath, (byte)(Path.PathTypes.Last() & (byte)PathPointType.CloseSubpath));
            }
        }
    }
}
