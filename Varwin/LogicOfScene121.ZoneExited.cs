/*
 * Reacts to an object leaving zone 0 as a coroutine: when the sender is among object 367's
 * children and the zone target is object 2, it deactivates the sender's children, waits for object
 * 546's sound, then seeks it back to zero.
 */
namespace Varwin
{
    public partial class LogicOfScene121 : SceneLogic
    {
        private System.Collections.IEnumerator Zone_0_ObjectExitedHandler1(Wrapper zoneTarget, Wrapper sender)
        {
            // Scope opened here is closed at the end whether or not the condition matches.
            var bLogger = BlocklyLogger.EnterScope("YU5drZ+8phLf=}ym/-Bw");
            bLogger.Log("p(E!3qZU(lCBZ`!.K](}");
            // The one-based index is 0 only when absent, so this asks whether the sender is one of
            // object 367's children.
            if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.NotEquals(0, VList.GetItemIndexOf(Collection.GetChildren(Collection.Get(367)), sender))) && VCompare.NotEmpty(VCompare.Equals(zoneTarget, (object) Collection.Get(2)))))
            {
                bLogger.Log("sx3OQg4Wh(:wf].@Tyjk");
                Collection.GetChildren(sender).Deactivate();
                bLogger.Log("SZHq}yNt,?nk!wxmiTy(");
                // Yielding the started coroutine holds the seek below until playback finishes.
                yield return this.StartCoroutine(Collection.Get(546).PlaySound());
                bLogger.Log("}(TD1KM=IwkQ;*aPa@^U");
                Collection.Get(546).Seek(0);
            }
            BlocklyLogger.ExitScope(bLogger);
        }
    }
}
