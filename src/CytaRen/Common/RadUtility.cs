/*
 * Selects an item in a Telerik RadComboBox by its value or by its displayed text: it finds the
 * matching item first, then sets the combo's selected index to that item's position in Items.
 */
using System;
using System.Collections.Generic;
using Telerik.Web.UI;

namespace CytaRen.Common
{
    public class RadUtility
    {
        public static void SelectListItem(RadComboBox List, string value)
        {
            RadComboBoxItem oItem = List.FindItemByValue(value);
            List.SelectedIndex = List.Items.IndexOf(oItem);
        }
        public static void SelectListItemByText(RadComboBox List, string text)
        {
            RadComboBoxItem oItem = List.FindItemByText(text);
            List.SelectedIndex = List.Items.IndexOf(oItem);
        }
        
    }
}
