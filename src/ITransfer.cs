using System;
using System.Runtime.InteropServices;
namespace TransferToolLib {
	/// <summary>
	/// データの転送や、他のコマンド送信も行うセットアップCOMオブジェクト
	/// Setup COM object that also performs data transfer and other command transmission
	/// </summary>
	[ComImport]				// This attribute identifies that this DLL is imported which means that it is a reference to a dll defined elsewhere
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]	// This is an IDispatch only interface.  A Dispatch interface enables the class to be used from automation.  
								// The advantage of IDispatch interfaces is that you do not need to do custom marshalling for the types that the 
								// interface supports.  COM will do all of that for you at runtime.  If you set this to 0 you get a dual interface, which 
								// means it will support both vtable binding and IDispatch.  If set to 1, it will be a strict vtable (early bound) interface.
	[Guid("F967ADFD-6EBA-439B-9A35-DC2802B78D2D")]
	public interface ITransfer {
		/// <summary>
		/// 未使用
		/// </summary>
		/// <param name="projectPath">未使用</param>
		/// <param name="deviceName">未使用</param>
		/// <param name="outputFile">未使用</param>
		/// <returns>未使用</returns>
		[DispId(1)]
		bool CheckConsistence(
				[MarshalAs(UnmanagedType.BStr)]		string projectPath,
				[MarshalAs(UnmanagedType.BStr)]		string deviceName,
				[MarshalAs(UnmanagedType.BStr)]		string outputFile);
		/// <summary>
		/// 指定したデバイスに導通を行う
		/// Conduct continuity to the specified device
		/// </summary>
		/// <param name="projectPath">[IN] Path for the transfer project<para>転送プロジェクトへのパス</para></param>
		/// <param name="deviceName">[IN] Device name for transfer.<para>転送を行うデバイス名</para></param>
		/// <param name="deviceType">[IN] Not used.<para>未使用</para></param>
		/// <param name="transferSettings">[IN] Not used.<para>未使用</para></param>
		/// <param name="outputFile">[IN] Output file.<para>&lt;LastError&gt; data upon failure.</para><para>When successful it is empty NULL Informationのため</para></param>
		/// <param name="languageID">現在非サポート<para>Current not supported</para></param>
		/// <param name="bVersionOK">On return true is returned if the project software version and the device software version are the same.<para>プロジェクトのソフトウエアバージョンと、デバイスのコンフィギュレーションのバージョンが一致した場合にTRUEで戻ります</para></param>
		/// <returns>Indicates success</returns>
		/// <remarks>Check the value (-&gt; GetLastError for error info) and bVersionOK for information</remarks>
		[DispId(2)]
		bool CheckVersion(
				[MarshalAs(UnmanagedType.BStr)]		string projectPath,
				[MarshalAs(UnmanagedType.BStr)]		string deviceName,
				[MarshalAs(UnmanagedType.BStr)]		string deviceType,
				[MarshalAs(UnmanagedType.BStr)]		string transferSettings,
				[MarshalAs(UnmanagedType.BStr)]		string outputFile,
				[In]								System.Int32 languageID,
				[MarshalAs(UnmanagedType.VariantBool)]	out bool bVersionOK);

		/// <summary>
		/// プロジェクトファイルによって実際にファイル転送を行います。
		/// プロジェクトファイル内に保存された情報によって、転送要求を作ったり、データファイルパッキング
		/// 、転送リスト作成、デバイス選択・通信パラメータ初期化、通信接続、実際のファイル転送をすべ
		/// て自動的に行います。
		/// データ転送中の進捗報告は、COMオブジェクトのコールバックインターフェイスによって行われます。
		/// 
		/// THIS PROPERTY IS OBSOLETE AND SHOULD NOT BE USED. USE COMMAND "DOWNLOAD" WITH PARAMETER "FULL". DOWNLOAD WILL THEN
		/// START THE DATA TRANSFER.
		/// 
		/// Actually perform file transfer by project file
		/// File transfer request creation, data file packing,  transfer list generation, device selection, communication parameter initialization, communication
		/// userconnect, and the actual send file are automatically done by stored information within the project file.
		/// 
		/// A progress report of the data communication is performed by way of the callback interface for the COM object
		/// 
		/// 本プロパティは、独立して使用できません。
		/// ファイル転送を行うには ENTRCe COMオブジェクト ExecuteCommand with "Load" and "Full" で行われる。
		/// 
		/// 本プロパティが呼ばれると、データ転送が実行され、それ以外でなし。
		/// This property cannot be used independently.
		/// To perform an file transfer needs to be ineffect with "Load" and "Full" via the ENTRCe COMobject's ExecuteCommand before requesting for a data transfer.
		/// </summary>
		/// <param name="projectPath">[IN] Transferproject path.<para>転送するプロジェクトへのパス</para></param>
		/// <param name="deviceName">[IN] Device name for transfer.<para>転送を行うデバイス名</para></param>
		/// <param name="deviceType">[IN] Not used.<para>Reserved.<para>未使用 Reserved</para></para></param>
		/// <param name="transferSettings">[IN] Not used.<para>Reserved.<para>未使用 Reserved</para></para></param>
		/// <param name="outputFile">[IN] Output file.<para>&lt;LastError&gt; data upon failure.</para><para>When successful it is empty NULL 情報があるため</para></param>
		/// <param name="additionalParam">[IN] Not used.<para>Reserved.<para>未使用 Reserved</para></para></param>
		/// <param name="languageID">[IN] 現在非サポート<para>Current not supported</para></param>
		/// <returns>Indicate success</returns>
		/// <remarks>Additional information can be requested through the method Get LastError</remarks>
		[DispId(3)]
		bool Transfer(
				[MarshalAs(UnmanagedType.BStr)]		string projectPath,
				[MarshalAs(UnmanagedType.BStr)]		string deviceName,
				[MarshalAs(UnmanagedType.BStr)]		string deviceType,
				[MarshalAs(UnmanagedType.BStr)]		string transferSettings,
				[MarshalAs(UnmanagedType.BStr)]		string outputFile,
				[MarshalAs(UnmanagedType.BStr)]		string additionalParam,
				[In]								System.Int32 languageID);

		/// <summary>
		/// 現在非サポート<para>Current not supported</para>
		/// </summary>
		/// <param name="deviceType">未使用</param>
		/// <param name="Command">未使用</param>
		/// <param name="deviceLink">未使用</param>
		/// <param name="deviceLinkParam">未使用</param>
		/// <param name="additionalCmdParam">未使用</param>
		/// <param name="bSilent">未使用</param>
		/// <param name="languageID">現在非サポート<para>Current not supported</para></param>
		/// <returns>現在非サポート<para>Current not supported</para></returns>
		[DispId(4)]
		bool ExecuteCommand(
				[MarshalAs(UnmanagedType.BStr)]		string deviceType,
				[MarshalAs(UnmanagedType.BStr)]		string Command,
				[MarshalAs(UnmanagedType.BStr)]		string deviceLink,
				[MarshalAs(UnmanagedType.BStr)]		string deviceLinkParam,
				[MarshalAs(UnmanagedType.BStr)]		string additionalCmdParam,
				[In]								System.Int32 bSilent,
				[In]								System.Int32 languageID);

		/// <summary>
		/// IsCmdSupported(): Checks for the specified target what commands are allowed.
		///                   This information is stored in the file TCS:\TransferTool\Target\CmdDllTarget_##.dll
		///                   The return value identifies if the driver DLL is available or not
		///                   Have to be checked are the returned data whether the command is supported or not!
		/// 
		/// IsCmdSupported(): ターゲット側でサポートするコマンドをチエックする TCS:\TransferTool\Target\runtime\CmdDllTarget_##\CmdDllTarget.dll に保存されています。
		/// 戻り値は、ドライバーＤＬＬが使用できるかどうか確認します。
		/// しかしリターン値はターゲットがこのコマンドをサポートするかをゲットすることとは異なります。
		/// CheckConsistence  Finds all the commands this driver supports.($Supported;Unsupported;) This list can be used
		///                   if IsCmdSupported fail.
		/// </summary>
		/// <param name="deviceType">[IN] Currently not supported.<para>デバイスタイプ 現在未使用</para></param>
		/// <param name="Command">[IN] Prompted command id.<para>チェックを行うコマンド名</para></param>
		/// <returns>Command is supported or not</returns>
		[DispId(5)]
		bool IsCmdSupported(
				[MarshalAs(UnmanagedType.BStr)]		string deviceType,
				[MarshalAs(UnmanagedType.BStr)]		string Command);
		/// <summary>
		/// データ転送やStartupCheckコマンドが実行中に強制的に停止する。　強制終了後はデータが正常ではなくリカバーが必要
		/// 
		/// Forcibly ceases transmission. After coerced termination, the data sent is not normal and a recovery is required
		/// </summary>
		/// <param name="bCancelled">Was the read cancelled by user.<para>実行中にキャンセルが実施された場合、Trueで戻る</para></param>
		/// <returns>Indicate successful cancelled</returns>
		[DispId(6)]
		bool CancelCommand(
				[MarshalAs(UnmanagedType.VariantBool)]	out bool bCancelled);

		/// <summary>
		/// 現在非サポート<para>Current not supported</para>
		/// </summary>
		/// <param name="TargetFileName">未使用</param>
		/// <param name="deviceType">未使用</param>
		/// <param name="transferSettings">未使用</param>
		/// <param name="outputFile">未使用</param>
		/// <param name="languageID">現在非サポート<para>Current not supported</para></param>
		/// <returns>現在非サポート<para>Current not supported</para></returns>
		[DispId(7)]
		bool BackTransfer(
				[MarshalAs(UnmanagedType.BStr)]		string TargetFileName,
				[MarshalAs(UnmanagedType.BStr)]		string deviceType,
				[MarshalAs(UnmanagedType.BStr)]		string transferSettings,
				[MarshalAs(UnmanagedType.BStr)]		string outputFile,
				[In]								System.Int32 languageID);

		/// <summary>
		/// データ転送が開始される。(Start data transfer)
		/// </summary>
		/// <param name="SourceFiles">[IN] Source file.<para>ソースファイル 未使用</para></param>
		/// <param name="TargetFiles">[IN] Destination file.<para>DestinationFile 未使用</para></param>
		/// <param name="deviceType">[IN] </param>
		/// <param name="transferSettings">[IN] Decoding option specification.<para>変換オプションの指定 未使用</para></param>
		/// <param name="outputFile">[IN] Output file.<para>&lt;LastError&gt; data upon failure.</para><para>When successful it is empty NULL Informationのため 未使用</para></param>
		/// <param name="languageID">現在非サポート<para>Current not supported</para></param>
		/// <returns>Start data transfer</returns>
		[DispId(8)]
		bool FileTransfer(
				[MarshalAs(UnmanagedType.BStr)]		string SourceFiles,
				[MarshalAs(UnmanagedType.BStr)]		string TargetFiles,
				[MarshalAs(UnmanagedType.BStr)]		string deviceType,
				[MarshalAs(UnmanagedType.BStr)]		string transferSettings,
				[MarshalAs(UnmanagedType.BStr)]		string outputFile,
				[In]								System.Int32 languageID);

		/// <summary>
		/// 現在非サポート<para>Current not supported</para>
		/// </summary>
		/// <param name="deviceType">未使用</param>
		/// <param name="Command">未使用</param>
		/// <param name="deviceLink">未使用</param>
		/// <param name="deviceLinkParam">未使用</param>
		/// <param name="additionalCmdParam">未使用</param>
		/// <param name="languageID">現在非サポート<para>Current not supported</para></param>
		/// <returns>現在非サポート<para>Current not supported</para></returns>
		[DispId(9)]
		bool QueryStatus(
				[MarshalAs(UnmanagedType.BStr)]		string deviceType,
				[MarshalAs(UnmanagedType.BStr)]		string Command,
				[MarshalAs(UnmanagedType.BStr)]		string deviceLink,
				[MarshalAs(UnmanagedType.BStr)]		string deviceLinkParam,
				[MarshalAs(UnmanagedType.BStr)]		string additionalCmdParam,
				[In]								System.Int32 languageID);

		/// <summary>
		/// エラー情報取得(Acquire Error Information)
		/// </summary>
		/// <returns>Error code</returns>
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.I4)]
		ENTRCE_RESULT GetLastError();

		/// <summary>
		/// Synchronous data transmission
		/// selectively transfer files based on an added "download list".
		/// 
		/// use overall parameters rather than with the return value
		/// 
		/// 同期でのデータ通信
		/// 追加ダウンロードリストに基づくファイルを選択転送を行う．
		/// 
		/// ※引数及びBool 以外の戻り値は使用しない
		/// </summary>
		/// <param name="projectPath">[IN] Transferproject path.<para>転送するプロジェクトへのパス</para></param>
		/// <param name="deviceName">[IN] Device name for transfer.<para>転送を行うデバイス名</para></param>
		/// <param name="outputFile">[IN] Output file.<para>&lt;LastError&gt; data upon failure.</para><para>When successful it is empty NULL Informationのため</para></param>
		/// <param name="languageID">現在非サポート<para>Current not supported</para></param>
		/// <param name="bVersionOK">On return true is returned if the project software version and the device software version are the same.<para>プロジェクトのソフトウエアバージョンと、デバイスのコンフィギュレーションのバージョンが一致した場合にTRUEで戻ります</para></param>
		/// <returns>Transmission result is returned</returns>
		/// <remarks>Additional information can be retrieved with GetLastError</remarks>
		[DispId(11)]
		bool TransferSync(
				[MarshalAs(UnmanagedType.BStr)]		string projectPath,
				[MarshalAs(UnmanagedType.BStr)]		string deviceName,
				[MarshalAs(UnmanagedType.BStr)]		string outputFile,
				[In]								System.Int32 languageID,
				[MarshalAs(UnmanagedType.VariantBool)]	out bool bVersionOK);

		/// <summary>
		/// 現在非サポート<para>Current not supported</para>
		/// </summary>
		/// <param name="projectPath">未使用</param>
		/// <param name="bRtStartOK">現在非サポート<para>Current not supported</para></param>
		/// <returns>現在非サポート<para>Current not supported</para></returns>
		[DispId(12)]
		bool StartRuntime(
				[MarshalAs(UnmanagedType.BStr)]		string projectPath,
				[MarshalAs(UnmanagedType.VariantBool)]	out bool bRtStartOK);
	}
}
