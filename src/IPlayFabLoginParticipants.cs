using System;
using System.Collections.Generic;
using PlayFab.ClientModels;

/// <summary>
/// Takes part in PlayFabLogin: asks for title data keys and receives their values.
/// </summary>
public interface IPlayFabLoginParticipantTitle
{
    List<string> GetTitleDataKeys();
    void TitleDataReceived(GetTitleDataResult result);
}

/// <summary>
/// Takes part in PlayFabLogin: receives all of the player's user data.
/// </summary>
public interface IPlayFabLoginParticipantUser
{
    void UserDataReceived(GetUserDataResult result);
}

/// <summary>
/// Takes part in PlayFabLogin: receives the player's inventory and virtual currencies.
/// </summary>
public interface IPlayFabLoginParticipantInventory
{
    void InventoryReceived(GetUserInventoryResult result);
}

/// <summary>
/// Takes part in PlayFabLogin: receives the server time once it is known.
/// </summary>
public interface IPlayFabLoginParticipantServerTime
{
    void ServerTimeReceived(DateTime serverTime);
}
