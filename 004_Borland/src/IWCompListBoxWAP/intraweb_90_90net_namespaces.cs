namespace IWCompListBoxWAP {
}
