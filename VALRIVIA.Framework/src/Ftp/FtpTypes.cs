/*
 * Enumerations and delegate types for the FTP code: commands, transfer status, listing entry kinds
 * and formats, transfer file types, store modes, and event handler signatures.
 */
namespace VALRIVIA.Framework.Net.Ftp
{
	/// <summary>
	/// FTP commands; FtpClient.Invoke maps each to its verb, Null sends the modifier as it is.
	/// </summary>
	public enum FtpCommand
	{
		Null,
		Account,
		ChangeDir,
		ChangeDirUp,
		Delete,
		Help,
		MakeDir,
		NoOp,
		Password,
		PrintDir,
		Quit,
		Reinitialize,
		RemoveDir,
		RenameFrom,
		RenameTo,
		SiteParameters,
		Size,
		Status,
		Structure,
		StructureMount,
		System,
		Username,
		/// <summary>
		/// Each alias shares the value of its short name, so ChangeWorkingDirectory equals
		/// ChangeDir. ToString on such a value may return either name.
		/// </summary>
		ChangeWorkingDirectory = ChangeDir,
		MakeDirectory = MakeDir
	}

	public enum FtpFileStatus
	{
		TransferInProgress,
		TransferCompleted,
		DeleteCompleted,
		DeleteFailed
	}

	public enum EntryType
	{
		Unknown,
		File,
		Directory,
		Link
	}

	public enum ListingFormat
	{
		Unknown,
		UNIX,
		DOS
	}

	public enum FileType
	{
		Ascii,
		Ebcdic,
		Image
	}

	public enum StoreType
	{
		Store,
		Append,
		Unique
	}

	public delegate void FileEventHandler(object sender, FileEventArgs e);

	public delegate void ListEventHandler(object sender, ListEventArgs e);

	public delegate void InvokeEventHandler(object sender, InvokeEventArgs e);
}
