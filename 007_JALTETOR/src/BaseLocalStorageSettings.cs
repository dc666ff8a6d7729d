namespace JALTETOR;

public enum BaseLocalStorageSettings
{
	TideAway
}
