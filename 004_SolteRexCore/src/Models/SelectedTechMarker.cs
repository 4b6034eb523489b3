/*
 * Plain holder for a tech ID, name and time text, with no change notification. TimeSpan here is a
 * string property, not the System type.
 */
namespace SolteRex.Core.Models
{
	public class SelectedTechMarker
	{
		private string _techid;
		private string _techName;
		private string _timeSpan;
		public string TechId
		{
			get
			{
				return _techid;
			}

			set
			{
				_techid = value;
			}
		}

		public string TechName
		{
			get
			{
				return _techName;
			}

			set
			{
				_techName = value;
			}
		}

		public string TimeSpan
		{
			get
			{
				return _timeSpan;
			}

			set
			{
				_timeSpan = value;
			}
		}
	}
}
