/*
 * Base class for the data records, adding a key, deletion and archive flags, a code and creation
 * and modification dates on top of ObservableElement's change notification. Most setters store the
 * value and raise PropertyChanged under the property's name; the two date setters and Code raise
 * nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Test_Design.Model
{
    public abstract class Model : ObservableElement, IDisposable
    {
        private DateTime? m_DateCreation;
        public DateTime? DateCreation
        {
            get
            {
                // An unset creation date is fixed to the current time at first read, so later
                // reads return that same value.
                if (!m_DateCreation.HasValue) { m_DateCreation = DateTime.Now; }
                return m_DateCreation;
            }
            set
            {
                // A null or DateTime.MinValue is replaced by now, so the stored creation date is
                // never empty or MinValue.
                if (!value.HasValue || value == DateTime.MinValue) 
                {
                    value = DateTime.Now;
                }
                m_DateCreation = value;
            }
        }
        private DateTime? m_DateModification;
        public DateTime? DateModification
        {
            get
            {
                return m_DateModification;
            }
            set
            {
                // Null or MinValue falls back to DateCreation, which is itself filled with now if
                // still unset; assigning null thus makes the modification date equal the creation
                // date.
                if (!value.HasValue || value == DateTime.MinValue)
                {
                    value = DateCreation;                    
                }
                m_DateModification = value;
            }
        }

        private int m_Oid;

        /// <summary>
        /// Key marks Oid as the entity key for the data-annotation mapping; Service numbers
        /// categories and products from 1.
        /// </summary>
        [Key]
        public int Oid
        {
            get { return m_Oid; }
            set
            {
                m_Oid = value;
                OnPropertyChanged("Oid");
            }
        }



        private bool m_Supprimer;
        public bool Supprimer
        {
            get { return m_Supprimer; }
            set
            {
                m_Supprimer = value;
                OnPropertyChanged("Supprimer");
            }
        }

        private bool m_Archiver;
        public bool Archiver
        {
            get { return m_Archiver; }
            set
            {
                m_Archiver = value;
                OnPropertyChanged("Archiver");
            }
        }
        [NotMapped]
        private string m_ClassName;
        /// <summary>
        /// NotMapped keeps ClassName out of the generated report fields.
        /// </summary>
        [NotMapped]
        public string ClassName
        {
            // The getter always returns the runtime type name, such as Categorie or Product,
            // whatever the setter stored.
            get { return GetType().Name; }
            set
            {
                m_ClassName = value;
                OnPropertyChanged("ClassName");
            }
        }
        private string m_Code;
        public string Code
        {
            get { return m_Code; }
            set
            {
                m_Code = value;
            }
        }
        #region

        #region Constructor & IDisposable

        public Model()
            : base()
        {
            // Both flags start false, so a new record is neither deleted nor archived.
            m_Archiver = false;
            m_Supprimer = false;
        }

        private bool m_Disposed = false;

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        #endregion

        #endregion
    }
}
