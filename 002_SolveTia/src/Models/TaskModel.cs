/*
 * Describes a task whose text fields have length limits and whose setters each call
 * NotifyPropertyChanged with the property's name. Validate checks those limits through
 * ValidateModel and then requires Time to parse as an integer, throwing the first failure it finds
 * as an exception.
 */
using System;

namespace SolveTia.Models {

	[Serializable()]
	public class TaskModel : BaseModel
	{
        /// <summary>
        /// Length checks run first, so a Time of "1234" fails as too long, while "12a" passes the
        /// length check and then fails the parse. A null or empty Time skips the length check but
        /// fails TryParse, so Validate needs a non-empty integer Time, and with three characters at
        /// most, "-99" through "999" pass.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
            int iTime = 0;
            if (!int.TryParse(Time, out iTime))
            {
                throw new Exceptions.RENBEDORInvalidValueException("'Time' must be a numeric value");
            }
        }
		private string _Name;
		[StringLength(7)]
		public string Name
		{ 
			get { return _Name; }
			set 
				{ 
					_Name = value;
					NotifyPropertyChanged("Name");
				}
		}


        string _OriginalName;
        public string OriginalName
        {
            get { return _OriginalName; }
            set
            {
                _OriginalName = value;
                NotifyPropertyChanged("OriginalName");
            }
        }

        /// <summary>
        /// A null Name or Description is joined as empty text, so a null Name gives a leading space
        /// before the description.
        /// </summary>
        public string NameAndDesription
        { get { return Name + " " + Description; } }
		
		private string _Description;
		[StringLength(30)]
		public string Description 
		{ 
			get { return _Description; }
			set 
				{ 
					_Description = value;
					NotifyPropertyChanged("Description");
				}
		}
		
		private string _Time;
		[StringLength(3)]
		public string Time 
		{ 
			get { return _Time; }
			set 
				{ 
					_Time = value;
					NotifyPropertyChanged("Time");
				}
		}

        

	  private string _LongDescription;
	  public string LongDescription 
	  { 
			get { return _LongDescription; }
			set 
				{ 
					_LongDescription = value;
					NotifyPropertyChanged("LongDescription");
				}
	  }
	  
	  private string _Skill;
	  [StringLength(2)]
	  public string Skill
	  { 
			get { return _Skill; }
			set 
				{ 
					_Skill = value;
					NotifyPropertyChanged("Skill");
				}
	  }


	  private bool _IsAgreementTask;
	  public bool IsAgreementTask
	  {
		  get { return _IsAgreementTask; }
		  set
		  {
			  _IsAgreementTask = value;
			  NotifyPropertyChanged("IsAgreementTask");
		  }
	  }

	  private bool _Active;
	  public bool Active
	  {
		  get { return _Active; }
		  set
		  {
			  _Active = value;
			  NotifyPropertyChanged("Active");
		  }
	  }

		/// <summary>
		/// Enforces by hand the same limits the StringLength attributes record. It checks Name,
		/// Description, Time and Skill in that order and stops at the first value that is too long,
		/// while null or empty values pass.
		/// </summary>
		protected void ValidateModel()
		{
			if (!string.IsNullOrEmpty(Name) && Name.Length > 7)
			{
				throw new Exceptions.RENBEDORValueTooLongException("Name can only have up to 7 characters");
			}
			if (!string.IsNullOrEmpty(Description) && Description.Length > 30)
			{
				throw new Exceptions.RENBEDORValueTooLongException("Description can only have up to 30 characters");
			}
			if (!string.IsNullOrEmpty(Time) && Time.Length > 3)
			{
				throw new Exceptions.RENBEDORValueTooLongException("Time can only have up to 3 characters");
			}
			if (!string.IsNullOrEmpty(Skill) && Skill.Length > 2)
			{
				throw new Exceptions.RENBEDORValueTooLongException("Skill can only have up to 2 characters");
			}
		}
	  public TaskModel()
	  {
	  }


	}
}
