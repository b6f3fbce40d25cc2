namespace TransferToolLib {
	/// <summary>
	/// Codes are layered by byte: the high byte is the category, the next byte the subcategory, the
	/// third byte the detail. For example, 0x03020300 is category 0x03 (target), subcategory 0x02
	/// (file) and detail 0x03 (write). The categories run 0x01 communication, 0x02 host file, 0x03
	/// target, 0x04 user abort, 0x05 project size and 0x06 setup. Only 0 and 1 sit below the
	/// category range. Values are marshalled as I4 in the event and GetLastError, so keep them
	/// within Int32.
	/// </summary>
	public enum ENTRCE_RESULT {
		/// <summary>
		/// No Error
		/// </summary>
		ENTRCE_SUCCEEDED = 0,
		/// <summary>
		/// No special information
		/// </summary>
		ENTRCE_FAILED = 1,
		/// <summary>
		/// General error during data transfer
		/// </summary>
		ENTRCE_COMMUNICATIONERROR = 0x01000000,
		/// <summary>
		/// Error during communication setup
		/// </summary>
		ENTRCE_CONNECTFAILED = 0x01010000,
		/// <summary>
		/// Transmission error during file transfer
		/// </summary>
		ENTRCE_TRANSMISSIONERROR = 0x01020000,
		/// <summary>
		/// Timeout
		/// </summary>
		ENTRCE_TIMEOUT = 0x01030000,
		/// <summary>
		/// General error in the communication protocol
		/// </summary>
		ENTRCE_PROTOCOLERROR = 0x01040000,
		/// <summary>
		/// Error on host
		/// </summary>
		ENTRCE_HOSTFILEERROR = 0x02000000,
		/// <summary>
		/// Error on host (file not found)
		/// </summary>
		ENTRCE_HOSTFILENOTFOUND = 0x02010000,
		/// <summary>
		/// Error on host with file read
		/// </summary>
		ENTRCE_HOSTFILEREADERROR = 0x02020000,
		/// <summary>
		/// Error on host with file write
		/// </summary>
		ENTRCE_HOSTFILEWRITEERROR = 0x02030000,
		/// <summary>
		/// General error in target device
		/// </summary>
		ENTRCE_ERRORONTARGET = 0x03000000,
		/// <summary>
		/// Error during device registration
		/// </summary>
		ENTRCE_TGTREGISTERERROR = 0x03010000,
		/// <summary>
		/// General error when accessing a file on device
		/// </summary>
		ENTRCE_TGTFILEERROR = 0x03020000,
		/// <summary>
		/// Error opening the file on device
		/// </summary>
		ENTRCE_TGTFILEOPENERROR = 0x03020100,
		/// <summary>
		/// Error reading file
		/// </summary>
		ENTRCE_TGTFILEREADERROR = 0x03020200,
		/// <summary>
		/// Error writing a file
		/// </summary>
		ENTRCE_TGTFILEWRITEERROR = 0x03020300,
		/// <summary>
		/// Error deleting a file
		/// </summary>
		ENTRCE_TGTFILEDELETEERROR = 0x03020400,
		/// <summary>
		/// Specified file not found on path
		/// </summary>
		ENTRCE_TGTFILENOTFOUND = 0x03020500,
		/// <summary>
		/// No space available on the target medium
		/// </summary>
		ENTRCE_TGTNOSPACELEFT = 0x03030000,
		/// <summary>
		/// No storage medium available
		/// </summary>
		ENTRCE_TGTNOSTORAGECARD = 0x03040000,
		/// <summary>
		/// Compatibility check between physical software version on device and software version in this project failed
		/// </summary>
		ENTRCE_TGTWRONGSWVERSION = 0x03050000,
		/// <summary>
		/// File transfer to another device type
		/// </summary>
		ENTRCE_TGTWRONGDEVICE = 0x03060000,
		/// <summary>
		/// User passwords not found
		/// </summary>
		ENTRCE_TGTNOPASSWORDS = 0x03070000,
		/// <summary>
		/// Recipes not found
		/// </summary>
		ENTRCE_TGTNORECEIPES = 0x03080000,
		/// <summary>
		/// The hardware variant of the project does not match the connected target.
		/// </summary>
		ENTRCE_TGTWRONGHWVARIANT = 0x03090000,
		/// <summary>
		/// User abort
		/// </summary>
		ENTRCE_ABORTBYUSER = 0x04000000,
		/// <summary>
		/// User abort on the host side
		/// </summary>
		ENTRCE_HOSTABORTBYUSER = 0x04010000,
		/// <summary>
		/// User abort on the target side
		/// </summary>
		ENTRCE_TGTABORTBYUSER = 0x04020000,
		/// <summary>
		/// Project data too large for current memory
		/// </summary>
		ENTRCE_PDATATOOBIG = 0x05010000,
		/// <summary>
		/// Project configuration exceeds the capacity of the remote device
		/// </summary>
		ENTRCE_PROJECTTOOCOMPLEX = 0x05020000,
		/// <summary>
		/// Transfer DLL not available
		/// </summary>
		ENTRCE_NOTRANSFERDLL = 0x06000000,
		/// <summary>
		/// Communication settings are missing or incorrect
		/// </summary>
		ENTRCE_NOVALIDSETTINGS = 0x06010000,
	}
}
