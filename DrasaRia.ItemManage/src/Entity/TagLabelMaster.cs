/*
 * Bundles a store id, document type and till id with the list of print templates used for tag
 * labels.
 */
using System.Collections.Generic;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.ItemManage.Entity
{
    public class TagLabelMaster
    {
        public string storeId { get; set; }

        public string docType { get; set; }

        public string tillId { get; set; }

        public List<PrintTemplateMaster> tagList { get; set; }
    }
}
