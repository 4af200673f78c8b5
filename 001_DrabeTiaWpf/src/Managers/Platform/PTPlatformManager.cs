/*
 * Builds one text fingerprint of the machine and user by querying WMI for the first baseboard
 * serial, a sound device PNP ID and a physical network adapter PNP ID, then adding the Windows
 * user name. Each query helper walks its WMI results and stops at the first entry that passes its
 * filter. If none passes, the helper keeps whatever it last assigned, which is empty when nothing
 * matched.
 */
using DrabeTia.Core.Helpers;
using System;
using System.Management;

namespace DrabeTia.Wpf.Managers.Platform;

public sealed class PTPlatformManager : IPTPlatformManager
{
    /// <summary>
    /// Parts are joined with dots in a fixed order, so a serial "ABC" plus IDs "P1" and "P2" for
    /// user "ann" give "ABC.P1.P2.ann"; changing any part changes the string.
    /// </summary>
    public string GetUniqueMachinePropertiesString()
    =>  $"{GetMotherboardSerial()}.{GetSoundCardId()}.{GetNetworkAdapterId()}.{GetUserName()}";

    private string GetMotherboardSerial()
    {
        ManagementObjectCollection mbsList = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard").Get();
        string id = "";
        foreach (ManagementBaseObject mo in mbsList)
        {
            ManagementObject mbo = (ManagementObject)mo;
            id = (string)mbo["SerialNumber"];
            break; // exit the loop, we have what we need
        }

        return id;
    }

    private string GetSoundCardId()
    {
        ManagementObjectCollection mbsList = new ManagementObjectSearcher("SELECT * FROM Win32_SoundDevice").Get();
        string id = "";
        foreach (ManagementObject mo in mbsList)
        {
            // PNPDeviceID examples: "USB\VID_046D&PID_0A45&MI_04" "PCI\VEN_8086&DEV_7270&SUBSYS_76951025&REV_09"
            id = (string)mo["PNPDeviceID"];
            // USB and ROOT entries are skipped in favour of the first other device; if every
            // device is skipped, id still holds the last device's ID.
            if (!id.StartsWith("USB\\", StringComparison.OrdinalIgnoreCase) && !id.StartsWith("ROOT\\", StringComparison.OrdinalIgnoreCase))
            {
                break; // exit the loop, we have what we need
            }
        }

        return id;
    }

    private string GetNetworkAdapterId()
    {
        ManagementObjectCollection mbsList = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter").Get();
        string id = "";
        foreach (ManagementObject mo in mbsList)
        {
            // We only want "physical" network adapters
            if (!(bool)mo["PhysicalAdapter"])
            {
                continue; // not a physical adapter; throw this one away
            }

            // PNPDeviceID examples: "USB\VID_0B95&PID_772B\0009D2240ECE" "PCI\VEN_10DE&DEV_0E14&SUBSYS_05B41043&REV_A1\4&2BFE3A6A&0&0008"
            id = (string)mo["PNPDeviceID"];
            // A physical non-USB adapter ends the search. With only USB physical adapters, the
            // last one's ID is returned, and with no physical adapter, the result is empty.
            if (!id.StartsWith("USB\\", StringComparison.OrdinalIgnoreCase))
            {
                break; // exit the loop, we have what we need
            }
        }

        return id;
    }

    private string GetUserName()
    {
        return Environment.UserName;
    }

    private void PrintDebugInfo(ManagementObject aManagementObject, string aHeader = null, string aFooter = null)
    {
        foreach (PropertyData dataProperty in aManagementObject.Properties)
        {
        }

        foreach (PropertyData dataProperty in aManagementObject.SystemProperties)
        {
        }
    }
}
