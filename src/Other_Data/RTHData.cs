/*
 * Holds a connection flag and address string, starting disconnected at 0.0.0.0.
 */
namespace Halo2Guerilla.Other_Data { public class RTHData {
        #region members
        public bool Connected = false;
        public string XBoxIPAddress = "0.0.0.0";
        #endregion
    } }
