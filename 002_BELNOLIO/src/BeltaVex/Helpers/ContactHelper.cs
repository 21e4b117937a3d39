/*
 * Collects the contacts of one customer number into a list of caller-chosen T by walking the ADK
 * Contact model from the first match onward. Each T is built through its parameterless constructor
 * and filled by IContactCacheModel.CreateFrom; ContactLMSimple keeps Id, Sign and Name, and
 * ContactLMFull adds address and phone fields on top.
 */
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;

namespace BeltaVex.Helpers
{
    public class ContactHelper<T>
    {
        /// <summary>
        /// Hämtar alla kontakter som finns registrerade på angivet kundnummer. 
        /// Tillämpar ordningen sortorder.
        /// adkutil -S -o126 (163 if first named, sortorder==191)
        /// </summary>
        /// <param name="customerno">Kundnummer</param>
        public static List<T> GetContactsFor(string customerno)
        {
            var r = new List<T>();

            using (var model = new Contact())
            {
                model.AdkSortOrder = ADK_SORT_ORDER._191;
                var exists = model.AdkNavFind(customerno, true, true);
                while (exists)
                {
                    // Exact, case-sensitive string comparison: the walk stops at the first record
                    // of another customer, so it relies on sort order _191 keeping one customer's
                    // contacts together.
                    if (model.Customer_number != customerno)
                        break;

                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as IContactCacheModel).CreateFrom(model);
                    r.Add(newobject);
                    exists = model.AdkNavNext();
                }
            }


            return r;
        }
    }

    public class ContactLMSimple : IContactCacheModel
    {
        public double? Id { get; set; }
        public string Sign { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Virtual so ContactLMFull can extend it; the override calls this first.
        /// </summary>
        public virtual void CreateFrom(Contact model)
        {
            Id = model.Id;
            Name = model.Name;
            Sign = model.Sign;
        }
    }

    public class  ContactLMFull : ContactLMSimple
    {
        public string City { get;  private set; }
        public string CountryCode { get;  private set; }
        public string ZipCode { get;  private set; }
        public string Address { get;  private set; }
        public string Address2 { get;  private set; }

        public string Mobile { get;  private set; }
        public string Email { get;  private set; }
        public string Phone2 { get;  private set; }
        public string Phone { get;  private set; }

        /// <summary>
        /// After the base call fills Id, Name and Sign, the address and phone fields are copied;
        /// their setters are private, so this is the only place they get values.
        /// </summary>
        public override void CreateFrom(Contact model)
        {
            base.CreateFrom(model);

            this.Id = model.Id;
            this.Name = model.Name;
            this.City = model.City;
            this.Address = model.Mailing_address;
            this.Address2 = model.Mailing_address2;
            this.City = model.City;
            this.ZipCode = model.Zip_code;
            this.CountryCode = model.Code_of_country;
            this.Phone = model.Telephone;
            this.Phone2 = model.Telephone2;
            this.Mobile = model.Mobile_phone;
            this.Email = model.Email;
            
        }
    }
}
