/*
 * A serializable inbox style: icons for read and unread messages, plus a colour and its dark
 * variant.
 */
using System;
using UnityEngine;

namespace JALTETOR.UI;

[Serializable]
public class InboxMessageStyle
{
    public Sprite Icon;

    public Sprite IconUnread;

    public Color Color;

    public Color ColorDark;
}
