/*
 * Plain settable data holder for a reference person. It holds a salutation, names, department and
 * job, a birthday, several phone, fax and e-mail fields, comment and reference text, and boolean
 * flags, with no behaviour.
 */
using System;

namespace DocuBoard.WPF.Views.Administration.Customer
{
    public class ReferencePerson
    {
        public int ReferencePersonID { get; set; }

        public string Salutation { get; set; }

        public string Prename { get; set; }

        public string Lastname { get; set; }

        public string Department { get; set; }

        public string Job { get; set; }

        /// <summary>
        /// Not nullable, so an unset birthday reads as DateTime.MinValue.
        /// </summary>
        public DateTime Birthday { get; set; }

        public string PhoneWork1 { get; set; }

        public string PhoneWork2 { get; set; }

        public string PhoneMobile { get; set; }

        public string PhonePrivate { get; set; }

        public string Fax1 { get; set; }

        public string Fax2 { get; set; }

        public string Email1 { get; set; }

        public string Email2 { get; set; }

        public string Comment { get; set; }

        public string Reference { get; set; }

        public bool Std { get; set; }

        public bool StdV { get; set; }

        public bool Masp { get; set; }

        public bool Rasp { get; set; }

        public bool RaspCC { get; set; }
    }
}
