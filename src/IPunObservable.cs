using UnityEngine;

/// <summary>
/// Defines the OnPhotonSerializeView method to make clear which methods are used by PUN.
/// </summary>
public interface IPunObservable
{
    /// <summary>
    /// Called by PUN several times per second, so that your script can write and read synchronization data for the PhotonView.
    /// </summary>
    /// <param name="stream">Read or write stream to pass data with.</param>
    /// <param name="info">Gives you info about who wrote this message.</param>
    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
}
