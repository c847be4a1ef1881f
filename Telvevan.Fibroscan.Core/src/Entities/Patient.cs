/*
 * Holds one patient record. Its Id, UniqueId, Lastname and FirstName setters store the new value
 * and only then call OnPropertyChanged with the property's name. Gender, birth date, code and
 * referring physician are kept in private fields.
 */
using System;
using System.Xml.Serialization;
using Telvevan.Fibroscan.Core.Enums;
using Telvevan.Fibroscan.Core.Helpers;

namespace Telvevan.Fibroscan.Core.Entities
{
    public class Patient : PropertyChangedObject
    {
        /// <summary>
        /// Starts at long.MinValue rather than zero, so a record whose Id was never assigned can be
        /// told apart from one with Id 0.
        /// </summary>
        private long _id = long.MinValue;

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The string passed must match the property name exactly, since it is a literal
                // that nothing checks against the property.
                OnPropertyChanged("Id");
            }
        }

        private string _uniqueId;
        public string UniqueId
        {
            get { return _uniqueId; }
            set
            {
                _uniqueId = value;
                OnPropertyChanged("UniqueId");
            }
        }

        private string _lastname;
        public string Lastname
        {
            get { return _lastname; }
            set
            {
                _lastname = value;
                OnPropertyChanged("Lastname");
            }
        }

        private string _firstname;
        public string FirstName
        {
            get { return _firstname; }
            set
            {
                _firstname = value;
                OnPropertyChanged("FirstName");
            }
        }

        private Gender _gender;

        /// <summary>
        /// Nullable, so an unknown birth date is null rather than a default date.
        /// </summary>
        private DateTime? _birthdate;

        private string _code;

        private string _referringPhysician;
    }
}
