/*
 * Colour picker over PickerBase: the base keeps the value as an object, this Value casts it to
 * Color, and a new picker starts at White.
 */
using System.Drawing;

namespace TalsaRia
{
    public class ColorPicker : PickerBase
    {
        public ColorPicker() : base(typeof(Color))
        {
            Value = Color.White;
        }

        public Color Value
        {
            get
            {
                return (Color)base.Value;
            }
            set
            {
                base.Value = value;
            }
        }


    }
}
