/*
 * Plays an Animation each time the YearManager raises its year-start callback. It subscribes in
 * Awake and unsubscribes in OnDestroy.
 */
using UnityEngine;

namespace JALTETOR
{
   public class GameItemYearStartAnimation : MonoBehaviour
   {
      [SerializeField] private Animation _animation;
      
      private void Awake()
      {
         // Falls back to an Animation on the same GameObject when none was assigned in the
         // Inspector.
         if(_animation == null)
            _animation = GetComponent<Animation>();
         YearManager.Instance.RegisterYearStartCallback(OnYearStart);
      }

      private void OnDestroy()
      {
         YearManager.Instance.UnregisterYearStartCallback(OnYearStart);
      }

      private void OnYearStart(int year)
      {
         _animation.Play();
      }

      // Update is called once per frame
      void Update()
      {
           
      }
   }
}
