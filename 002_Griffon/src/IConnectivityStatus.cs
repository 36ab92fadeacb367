/*
 * Interface for starting connectivity monitoring and querying connection type and signal levels.
 */
using UnityEngine;

/// <summary>
/// ステータス管理用のインターフェイス
/// </summary>
public interface IConnectivityStatus
{
    void Start();

    bool IsConnected();

    bool IsMobileConnected();

    bool IsWifiConnected();

    int GetWifiWaveLevel();

    int GetMobileWaveLevel();
}
