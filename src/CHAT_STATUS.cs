/// <summary>
/// The player's chat status, saved as its number (ChatStatus); no value is named by the code yet.
/// </summary>
public enum CHAT_STATUS
{
}
