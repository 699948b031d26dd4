// Stand-in for Photon PUN's PhotonStream and PhotonMessageInfo (the plug-in can't be had here;
// the game declares PUN's own interfaces and enums itself, so the real package would clash). They
// are only parameter types of IPunObservable.
public class PhotonStream
{
}

public struct PhotonMessageInfo
{
}
