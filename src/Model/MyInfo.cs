/// <summary>
/// 로컬 플레이어 정보. 로그인, 채널, 테이블 응답이 채운다.
/// </summary>
public class MyInfo
{
	public string gs_strGameId = string.Empty;
	public string gs_strPlayerID = string.Empty;
	public string gs_strNick = string.Empty;
	public long gs_llTotalMoney;
	public int gs_iLevelId;
	public string gs_strLevel = string.Empty;
	public int gs_iLevelExp;
	public uint gs_iChannelID;
	public long gs_llTableId;
	public uint gs_iRoomID;

	/// <summary>
	/// 선택한 채널 코드 / 실제 입장한 테이블의 채널 코드.
	/// </summary>
	public uint gs_uiChannelCode;
	public uint gs_uiChannelCodeOfEnterTables;

	/// <summary>
	/// 0: 인게임 밖, 1: 일어섬, 2: 착석, 3: 인게임 입장.
	/// </summary>
	public int gs_iMyState;
	public bool SendSitDownAniOK;
	public int CurrentAvatarID;
	public bool gs_isManagedUID;

	public void Clear()
	{
		gs_strGameId = string.Empty;
		gs_strPlayerID = string.Empty;
		gs_strNick = string.Empty;
		gs_llTotalMoney = 0;
		gs_iLevelId = 0;
		gs_strLevel = string.Empty;
		gs_iLevelExp = 0;
		gs_iChannelID = 0;
		gs_llTableId = 0;
		gs_iRoomID = 0;
		gs_uiChannelCode = 0;
		gs_uiChannelCodeOfEnterTables = 0;
		gs_iMyState = 0;
		SendSitDownAniOK = false;
		CurrentAvatarID = 0;
		gs_isManagedUID = false;
	}
}
