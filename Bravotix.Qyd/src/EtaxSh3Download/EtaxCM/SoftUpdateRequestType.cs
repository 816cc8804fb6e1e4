/*
 * Names three software-update request kinds as enum values.
 */
namespace EtaxSh3Download.EtaxCM
{
	public enum SoftUpdateRequestType {G_UPDATES, G_FINISHUPDATE, VerControl };
}
