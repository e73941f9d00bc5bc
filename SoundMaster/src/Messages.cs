namespace SoundMaster
{
	/// <summary>
	/// Ids of the UserMessage texts that SoundMaster shows by name.
	/// </summary>
	public class Messages
	{
		public const int e_SaveChanges = 1;
		public const int i_DeleteIt = 11;
		public const int i_NoSoundSelected = 1018;
		public const int i_SoundEditing = 1019;
		public const int i_NoSongSelected = 1022;
		public const int e_General = 5044;
		public const int e_FileNotValidBig = 10020;
		public const int e_InvalidChantBin = 10021;
		public const int e_UnableToConvert = 10024;
		public const int e_InvalidSonglist = 10026;
	}
}
