using UnityEngine;

public class InboxTrayMessageIcon : MonoBehaviour
{
}
