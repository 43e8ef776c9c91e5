/*
 * Sets the player settings that the Ez helpers read, then prints each device and network property
 * and each ID they derive. The settings are assigned first because the app and version IDs are
 * built from them.
 */
using System;
using UnityEngine;

// The Unity player's part: its player settings.
Application.bundleIdentifier = "com.example.game";
Application.companyName = "Example";
Application.productName = "Game";
Application.version = "1.0";

Console.WriteLine ("platform: " + EzDevice.platform);
Console.WriteLine ($"noNetwork: {EzDevice.noNetwork}, hasNetwork: {EzDevice.hasNetwork}, isWifi: {EzDevice.isWifi}, isCarrierData: {EzDevice.isCarrierData}");
Console.WriteLine ("battery level: " + EzDevice.GetBatteryLevel ());
Console.WriteLine ("microphone: " + EzDevice.CheckMicrophone ());
// Both calls work from the same unique ID, which is kept in the player prefs after first use, so
// repeated runs print the same values.
Console.WriteLine ("unique ID: " + EzDevice.GetUniqueID () + ", in MD5: " + EzDevice.GetUniqueIDInMD5 ());
Console.WriteLine ("deviceID: " + EzIds.deviceID);
Console.WriteLine ("appID: " + EzIds.appID);
Console.WriteLine ("appIDLocalized: " + EzIds.appIDLocalized);
Console.WriteLine ("versionID: " + EzIds.versionID);
