/*
 * Label whose TextAlign takes a TagAlignment and maps it to a vertically centred ContentAlignment,
 * with LableText reading and writing Text.
 */
using System.Drawing;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public class Labels : Label
    {
        TagAlignment _textAlign;

        public string LableText
        {
            get { return Text; }
            set { Text = value; }
        }

        public new TagAlignment TextAlign
        {
            get { return _textAlign; }
            set
            {
                _textAlign = value;
                // Left and Center map directly, and Right falls through to MiddleRight.
                base.TextAlign = value == TagAlignment.Left ? ContentAlignment.MiddleLeft :
                    value == TagAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            }
        }
    }
}
