/*
 * The equipment screens' settings kept on the device by DataStore: the captions of the eight
 * equipment custom fields. FillFromEquipmentSettingsModel takes them from the server's equipment
 * add settings, whose custom fields come in field-number order; a missing field leaves its caption
 * empty, which hides that field.
 */
using SolveTia.Models;

namespace LanvaVex.Controllers
{
    public class EquipmentSettings
    {
        public string CustomField1Title { get; set; }
        public string CustomField2Title { get; set; }
        public string CustomField3Title { get; set; }
        public string CustomField4Title { get; set; }
        public string CustomField5Title { get; set; }
        public string CustomField6Title { get; set; }
        public string CustomField7Title { get; set; }
        public string CustomField8Title { get; set; }

        public void FillFromEquipmentSettingsModel(EquipmentAddSettingsModel m)
        {
            var items = m.CustomFields.Items;
            CustomField1Title = items.Count > 0 ? items[0].Label : null;
            CustomField2Title = items.Count > 1 ? items[1].Label : null;
            CustomField3Title = items.Count > 2 ? items[2].Label : null;
            CustomField4Title = items.Count > 3 ? items[3].Label : null;
            CustomField5Title = items.Count > 4 ? items[4].Label : null;
            CustomField6Title = items.Count > 5 ? items[5].Label : null;
            CustomField7Title = items.Count > 6 ? items[6].Label : null;
            CustomField8Title = items.Count > 7 ? items[7].Label : null;
        }
    }
}
