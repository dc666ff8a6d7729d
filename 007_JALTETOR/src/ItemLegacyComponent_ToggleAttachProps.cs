/*
 * Keeps its GameObject at the position of a linked animation component every frame and reports
 * setup problems through the data validation interface.
 */
using System;
using System.Text;
using JALTETOR;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

public class ItemLegacyComponent_ToggleAttachProps : MonoBehaviour, IValidateData
{
    [SerializeField]
    private ItemLegacyAnimationComponent _animation;
    [SerializeField]
    private string _attachNode;
    [SerializeField]
    private int[] _props;

    private bool _attached;
    private AsyncOperationHandle<GameObject> _attachmentOperation;

    /// <summary>
    /// Copies position only, not rotation or scale, and throws every frame if the animation
    /// component is unset.
    /// </summary>
    private void Update()
    {
        this.gameObject.transform.position = _animation.transform.position;
    }
    public string ValidationText { get; set; }
    public LogLevel ValidationLevel { get; set; }
    public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
    {
        if (_animation == null)
        {
            var stringBuilder = new StringBuilder(255);
            stringBuilder.AppendFormat(
                "{0} don't have animation component for animation state machine. Object {1}.",
                BELLENO.Core.Utils.SimpleGameObjectPath.GetPath(gameObject.transform), this);
            ValidationText = stringBuilder.ToString();
            ValidationLevel = LogLevel.Error;
        }

        // Runs after the animation check and overwrites its text and level, so when both checks
        // fail the reported result is the Warning.
        if (_props.Length == 0 || _attachNode == null || _attachNode.Length == 0)
        {
            var stringBuilder2 = new StringBuilder(255);
            stringBuilder2.AppendFormat(
                "{0} don't have propsPrefabs for attachment, or not attach node. Object {1}.",
                BELLENO.Core.Utils.SimpleGameObjectPath.GetPath(gameObject.transform), this);
            ValidationText = stringBuilder2.ToString();
            ValidationLevel = LogLevel.Warning;
        }
    }
}
