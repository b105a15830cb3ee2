/*
 * Carries the outcome of one operation from ComStateDlg's worker thread to its completion handler.
 * ComKind selects which operation the dialog runs.
 */
using DataRepository.RegistRepository;
using RegistModel;

namespace RegistModule
{
    public class ComDataObject
    {
        /// <summary>
        /// 致命的なエラーじゃなけばTrue
        /// </summary>
        public bool comresult { get; set; }

        /// <summary>
        /// エラービット
        /// </summary>
        public int result { get; set; }

        /// <summary>
        /// エラーの対処法のメッセージ
        /// </summary>
        public string comErrStr { get; set; }

        /// <summary>
        /// グループ追加したかどうか
        /// </summary>
        public bool addGroupFlag { get; set; }

        /// <summary>
        /// 受送データ
        /// </summary>
        public ParentData parentData { get; set; }
        public RemoteData remoteData { get; set; }

        public RepeaterData repeaterData { get; set; }

        public Connect_Remote connectRemote { get; set; }

        public RegistRouteInfo registRouteInfo { get; set; }


        /// <summary>
        /// These are ordinary public instance fields, not constants, so each comparison reads them
        /// from the same object that holds result.
        /// </summary>
        public int ISCONTAINS_REPEATER = 4353; 
        public int CONTAINS_SAMEREMOTE = 4354;
        public int MAX_OVER_ALLGROUPCOUNT = 4355;
        public int MAX_OVER_GROUPCOUNT = 4356;


    }

    /// <summary>
    /// The caller sets comKindFlag before constructing ComStateDlg; the dialog switches on it both
    /// in bw_DoWork and in bw_RunWorkerCompleted.
    /// </summary>
    public class ComKind
    {
        public enum ComKindFlag
        {
            RegistParentFunc,
            RegistRemoteFunc,
            RegistRepeaterFunc,
            ComTestFunc,
            RegistExplainFunc
        }

        public ComKindFlag comKindFlag;
    }
}
