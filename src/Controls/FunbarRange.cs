/*
 * Immutable holder for a function bar's caption, button list and three menu strings.
 * FunButtons.EditFunButton splits the menu strings into Query, Print and Other items, each entry
 * written as key,text,enabled.
 */
namespace Obdalin.Controls
{
    public class FunbarRange
    {
        public FunbarRange(string caption, string buttons, string printMenu, string otherMenu, string queryMenu)
        {
            Caption = caption;
            Buttons = buttons;
            PrintMenu = printMenu;
            OtherMenu = otherMenu;
            QueryMenu = queryMenu;
        }

        public string Caption { get; private set; }

        public string Buttons { get; private set; }

        public string PrintMenu { get; private set; }

        public string OtherMenu { get; private set; }

        public string QueryMenu { get; private set; }
    }
}
