/*
 * Keeps the persons tied to one document in the ADK TaxReductionOrder model in step with a given
 * array. Get collects the stored persons for a document number as RutRotCache entries. Set first
 * adds or updates every given person and then deletes stored persons missing from the array; each
 * step reads the stored set afresh through Get.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Helpers
{
    public class RutRotCache : IRutRotCache
    {
        public long DocumentNo { get; set; }
        public string Name { get; set; }
        public string OrgNo { get; set; }

        public void CreateFrom(TaxReductionOrder c)
        {
            DocumentNo = c.Document_connection_number;
            Name = c.Name;
            OrgNo = c.Personal_identity_number;
        }
    }

    public class RutRotHelper
    {
        public IEnumerable<RutRotCache> Get(long documentno)
        {
            var r = new List<RutRotCache>();

            using (var m = new TaxReductionOrder())
            {
                m.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER._PNR_DOKNR;
                // The number is searched as text, and the walk ends at the first record with
                // another document number, relying on the sort order to keep a document's persons
                // together.
                var exists = m.AdkNavFind(documentno.ToString(), true, true);
                while (exists)
                {
                    if (m.Document_connection_number != documentno)
                        break;

                    var cache = new RutRotCache();
                    cache.CreateFrom(m);
                    r.Add(cache);

                    exists = m.AdkNavNext();
                }

                return r;
            }
        }

        public void Set(long document, RutRotCache[] persons)
        {
            // Removal runs second and calls Get again, so it also sees persons just added; with an
            // empty array nothing is added and every stored person of the document is deleted.
            AddOrUpdate(document, persons);
            RemoveNonExisting(document, persons);
        }

        public void AddOrUpdate(long document, RutRotCache[] persons)
        {
            var alreadymapped = Get(document);
            foreach (var p in persons)
            {
                // Persons are matched on OrgNo, with a null OrgNo matching an empty one.
                var exists = alreadymapped.FirstOrDefault(w => (w.OrgNo ?? string.Empty.ToUpper()) == (p.OrgNo ?? string.Empty));
                if (exists != null)
                {
                    // Both branches fill a fresh model with document, OrgNo and Name; a match goes
                    // to UpdateRecord and a new person to AddRecord.
                    using (var m = new TaxReductionOrder())
                    {
                        m.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER._PNR_DOKNR_NAMN;
                        m.Document_connection_number = document;
                        m.Personal_identity_number = p.OrgNo;
                        m.Name = p.Name;

                        m.UpdateRecord();
                    }
                }
                else
                {
                    using (var m = new TaxReductionOrder())
                    {
                        m.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER._PNR_DOKNR_NAMN;
                        m.Document_connection_number = document;
                        m.Personal_identity_number = p.OrgNo;
                        m.Name = p.Name;

                        m.AddRecord();
                    }
                }
            }
        }

        public void RemoveNonExisting(long document, RutRotCache[] persons)
        {
            var exist = Get(document);
            foreach (var p in exist)
            {
                var existincurrent = persons.FirstOrDefault(w => (w.OrgNo ?? string.Empty.ToUpper()) == (p.OrgNo ?? string.Empty));
                if (existincurrent != null)
                    continue;

                // A stored person whose OrgNo is missing from the array is deleted through a fresh
                // model keyed by document and OrgNo.
                using (var m = new TaxReductionOrder())
                {
                    m.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER._PNR_DOKNR_NAMN;
                    m.Document_connection_number = document;
                    m.Personal_identity_number = p.OrgNo;
                    m.DeleteAndForget();
                }
            }
        }
    }
}
