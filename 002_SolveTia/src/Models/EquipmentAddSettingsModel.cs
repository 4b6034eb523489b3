/*
 * Groups three string lists and a CustomFieldsModel, each created at construction so readers get
 * empty values rather than null until a setter replaces them.
 */
using System.Collections.Generic;

namespace SolveTia.Models
{
    public class EquipmentAddSettingsModel : BaseModel
    {
        /// <summary>
        /// No setter here notifies, and adding to a list changes it in place without any
        /// notification either.
        /// </summary>
        public List<string> Mfg { get { return _mfg; } set { _mfg = value; } }
        public List<string> EqType { get { return _eqType; } set { _eqType = value; } }
        public List<string> Loc { get { return _loc; } set { _loc = value; } }
        public CustomFieldsModel CustomFields { get { return _customFields; } set { _customFields = value; } }

        private List<string> _mfg = new List<string>();
        private List<string> _eqType = new List<string>();
        private List<string> _loc  = new List<string>();
        private CustomFieldsModel _customFields = new CustomFieldsModel();
    }
}
