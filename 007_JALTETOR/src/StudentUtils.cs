using System.Runtime.InteropServices;
using I2.Loc;
using JALTETOR.UI;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Contains common functions that can be performed on the student entity.
    /// </summary>
    public static class StudentUtils
    {

        /// <summary>
        /// Calculate the rent a student pays per year for their accommodation.
        /// </summary>
        /// <param name="studentEntity">the student</param>
        /// <returns>the amount the student owes per year</returns>
        public static int CalculateRentPerYear(Entity studentEntity)
        {
            // The student must have a home entity with an ECAccommodation component;
            // GetComponentData throws otherwise.
            var ecStudent = ECTable.table.GetComponentData<ECStudent>(studentEntity);
            var ecAccommodation = ECTable.table.GetComponentData<ECAccommodation>(ecStudent.Accommodation);
            return BELLENO.Core.Utils.StudentUtils.CalculateRentPerYear(ref ecStudent, ref ecAccommodation);
        }

        /// <summary>
        /// Overload for callers that already hold both components; the in-modifier avoids copying
        /// the structs.
        /// </summary>
        public static int CalculateRentPerYear([In] ref ECStudent studentComponent,
            [In] ref ECAccommodation accommodation)
        {
            return BELLENO.Core.Utils.StudentUtils.CalculateRentPerYear(ref studentComponent, ref accommodation);
        }

        /// <summary>
        /// Generate the text to display in various parts of the UI for the student's current activity as well as
        /// the associated status effect icon
        /// </summary>
        /// <param name="character">the character we want to get the activity string for</param>
        /// <param name="text">the text for the activity that this characters is currently engaged in</param>
        /// <param name="icon">reference to the icon that should go with this text</param>
        /// <param name="inspector">if this is being used in an inspector</param>
        public static void GetStudentActivity(StudentInstance character, out string text,
            out AssetReferenceAtlasedSprite icon, bool inspector = false)
        {
            // With no activity route, the text comes from the raw state machine state and the icon
            // is a fixed asset picked by GUID.
            if (character.ActivityRoute == ActivityRoute.NONE)
            {
                text = ((EStudentState)character.CharacterState.CurrentState).ToLocalisedShortString();
                icon = new AssetReferenceAtlasedSprite { m_AssetGUID = "024993fd5d027b242b934ab77d61501d" };
            }
            else
            {
                // Inspector and game UI wording differ, so the route-based cases are split into
                // their own method.
                GetStudentActivityInternal(character, out text, out icon, inspector);
            }
        }

        /// <summary>
        /// Generate the text to display in various parts of the UI for the student's current activity as well as
        /// the associated status effect icon
        /// </summary>
        /// <param name="character">the character we want to get the activity string for</param>
        /// <param name="text">the text for the activity that this characters is currently engaged in</param>
        /// <param name="icon">reference to the icon that should go with this text</param>
        /// <param name="inspector">if this is being used in an inspector</param>
        private static void GetStudentActivityInternal(StudentInstance character, out string text,
            out AssetReferenceAtlasedSprite icon, bool inspector = false)
        {
            // The inspector path uses untranslated English text and returns early, so none of the
            // game UI cases below apply to it.
            if (inspector)
            {
                TitleNameKey nameKey = character.ActivityRoute.GetInspectorText();
                text = nameKey.Name.ToEnString();

                icon = character.ActivityRoute.GetInspectorIcon();

                // Only for this one icon is the route description appended in brackets, and only
                // when the key has a description.
                if (icon.AssetGUID == "c5e8d657069c82a4f8f8db009026ddeb" && !string.IsNullOrEmpty(nameKey.Description))
                    text += " (" + nameKey.DescriptionString + ")";

                // Only Chilling gets a "Left" prefix; every other interrupted state keeps the
                // plain route text.
                if (character.ActivityRoute.Position == RoutePosition.Interrupted)
                {
                    switch ((EStudentState)character.CharacterState.CurrentState)
                    {
                        case EStudentState.Chilling:
                            text = "Left " + text;
                            break;
                    }
                }

                return;
            }

            // Interrupted states not listed in this switch fall through to the RouteFollow check
            // and then to the working text.
            if (character.ActivityRoute.Position == RoutePosition.Interrupted)
            {
                switch ((EStudentState)character.CharacterState.CurrentState)
                {
                    case EStudentState.Chilling:
                        text = "GAMEUI_LEFT_CHILLING".ToLocalisedString();
                        // Chilling has no icon, so callers must handle a null icon.
                        icon = null;
                        return;
                    case EStudentState.Distracted:
                    case EStudentState.Working:
                    {
                        InterestDefinition currentInterest = character.CurrentInterest;
                        // With no current interest the generic distracted text and icon are used
                        // instead of the interest's own.
                        if (currentInterest == null)
                        {
                            text = "GAMEUI_DISTRACTED_GAME".ToLocalisedString();
                            icon = UIManager.Instance.DistractedIcon;
                        }
                        else
                        {
                            string gameString =
                                "GAMEUI_DISTRACTED_WITH_GAME".ToLocalisedString(currentInterest.DisplayName);
                            text = gameString;
                            icon = currentInterest.Icon;
                        }

                        // For this student type, distraction straight after state 3 overrides the
                        // interest text; Working never takes this branch.
                        if (character.StudentComponent.StudentType == BELLENO.Core.Utils.EStudentType.IDEAL
                         && ((EStudentState)character.CharacterState.CurrentState) == EStudentState.Distracted
                         && character.StudentComponent.LastState == 3)
                            text = "GAMEUI_LEFT_REVISION".ToLocalisedString();

                        return;
                    }
                    case EStudentState.Using:
                    {
                        // Use the item that is currently in the route component as this is the item the student was using.
                        // using CurrentItem here will see if the student was in the middle of using an item or not, hence why
                        // it will fall to the unknown name
                        text =
                            "GAMEUI_STUDENTUI_INTERRUPTED_SOMETHING"
                                .ToLocalisedString(character.ActivityRoute.GetInspectorText().Name);
                        icon = character.ActivityRoute.GetInspectorIcon();
                        return;
                    }
                }
            }

            // RouteFollow covers travel between activities, which none of the interrupted cases
            // describe.
            if (character.ActivityRoute.Position == RoutePosition.RouteFollow)
            {
                // For getting between activities, bit of a missing gap since its not "using" etc
                ActivityDefinition activityDefinition = character.ActivityRoute.GetActivityDefinition();
                // With no activity definition there is no verb, so generic "going" wording is
                // used.
                if (activityDefinition == null)
                {
                    text = "GAMEUI_GOING".ToLocalisedString();
                    icon = UIManager.Instance.GoingIcon;
                    // A student still finding a fixing route gets maintenance text, but keeps the
                    // going icon.
                    if (((EStudentState)character.CharacterState.CurrentState) == EStudentState.FindingAction &&
                        character.ActivityRoute.IntendedRouteCategoryToFind == ERouteCategory.FIXING)
                        text = "GAMEUI_REPAIR_PRODUCTSTATE_NEEDSMAINTENANCE".ToLocalisedString();
                    return;
                }

                string action = activityDefinition.ActivityVerb;
                // The text names the target item only when one is set; otherwise just the verb is
                // shown.
                text = character.ActivityRoute.TargetItem
                    ? "GAMEUI_STUDENTUI_GOING_TO_SOMETHING".ToLocalisedString(action,
                        character.ActivityRoute.TargetItem.DisplayName)
                    : "GAMEUI_GOING_TO_SOMETHING".ToLocalisedString(action);
                icon = character.ActivityRoute.GetInspectorIcon();
                return;
            }

            // Any other route position is shown as working.
            text = "GAMEUI_WORKING".ToLocalisedString();
            icon = UIManager.Instance.WorkingIcon;
        }

        /// <summary>
        /// Return a status effect based on how the student scored in a class
        /// </summary>
        /// <param name="score">the score of the student for the class</param>
        /// <returns>the status effect</returns>
        public static CharacterStatusEffectBaseDefinition GetClassEndStatusEffect(float score)
        {
            // Strict thresholds on the score: 80 exactly gives Good, 65 gives Ok, 50 or less gives
            // Bad.
            if (score > 80) return GameData.Instance.Database.CharacterStatusEffectsDatabase.AchievedGreat;
            if (score > 65) return GameData.Instance.Database.CharacterStatusEffectsDatabase.AchievedGood;
            if (score > 50) return GameData.Instance.Database.CharacterStatusEffectsDatabase.AchievedOk;
            return GameData.Instance.Database.CharacterStatusEffectsDatabase.AchievedBad;
        }

        /// <summary>
        /// Check if they are medical
        /// </summary>
        /// <param name="studentEntity">the student</param>
        /// <returns>true if student is medical, false if not</returns>
        public static bool IsMedicalStudent(Entity studentEntity)
        {
            ECStudent studentComponent = ECTable.table.GetComponentData<ECStudent>(studentEntity);
            // The shared medical check works on the plain struct, not on the ECS component.
            BELLENO.Core.Utils.Student studentStruct = ECExtensions.fromECToStruct(studentEntity, studentComponent);

            return BELLENO.Core.Utils.StudentUtils.IsMedicalStudent(studentStruct);
        }

        /// <summary>
        /// Check if they are medical
        /// </summary>
        /// <param name="student">the student</param>
        /// <returns>true if student is medical, false if not</returns>
        public static bool IsMedicalStudent(StudentInstance student)
        {
            // No entity is at hand here, so Entity.Null is passed; the check must rely only on the
            // component data.
            BELLENO.Core.Utils.Student studentStruct = ECExtensions.fromECToStruct(Entity.Null, student.StudentComponent);

            return BELLENO.Core.Utils.StudentUtils.IsMedicalStudent(studentStruct);
        }
    }
}
