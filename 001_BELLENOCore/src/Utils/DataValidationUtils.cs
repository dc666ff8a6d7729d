/*
 * Extension methods that check data implementing IValidateData and report the outcome through
 * QDebug, tagged with the asset it belongs to.
 */
using BELLENO.Core.Logging;
using Object = UnityEngine.Object;

namespace BELLENO.Core.Utils
{
    public static class DataValidationUtils
    {
        /// <summary>
        /// A null data object logs one error and stops. Invalid data logs one summary error and
        /// then one error for each diagnostic line.
        /// </summary>
        public static void ValidateData(this IValidateData data, bool withRuntimeLog , Object asset)
        {
            if (data == null)
            {
                QDebug.LogError("[DataValidation] Cannot validate data that is null");
                return;
            }

            // This start message goes through RaiseValidation, so it is printed only when
            // withRuntimeLog is true.
            data.RaiseValidation($"Validating {data.ValidationName}.", withRuntimeLog, LogLevel.Debug);

            if (data.IsDataValid == false)
            {
                QDebug.LogError($"[Invalid Data] {data.ValidationName} for : {asset.name}", asset);

                foreach (var str in data.ValidationDiagnostics)
                {
                    QDebug.LogError($"[DataValidation] {data.ValidationName}: {str}",asset);
                }

            }
            else if (withRuntimeLog == false)
            {
                QDebug.LogInfo($"[Data Valid]: {data.ValidationName}", asset);
            }
        }

        public static void RaiseValidation(this IValidateData data, string text, bool withRuntimeLog , LogLevel level )
        {
            if (data == null)
            {
                QDebug.LogError("[DataValidation] Cannot raise validation on data that is null.");
                return;
            }

            // With runtime logging off, every message is dropped after the null check, whatever
            // its level.
            if(withRuntimeLog == false)
            {
                return;
            }

            // Any level other than Debug, Warning or Information falls through to the default error.
            switch (level)
            {
                case LogLevel.Debug:
                    QDebug.LogError($"[{data.ValidationName}] - {text}");
                    break;
                case LogLevel.Warning:
                    QDebug.LogWarning($"[{data.ValidationName}] - {text}");
                    break;
                case LogLevel.Information:
                    QDebug.LogInfo($"[{data.ValidationName}] - {text}");
                    break;
                default:
                    QDebug.LogError("[DataValidation] Invalid log level specified");
                    break;
            }
        }
    }
}
