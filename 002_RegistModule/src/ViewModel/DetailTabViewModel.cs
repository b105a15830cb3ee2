/*
 * Wraps one DetailListData item so that the detail tab collection can hold it.
 */
using RegistModel;
using RegistModule.DataAccess;

namespace RegistModule.ViewModel
{
    public class DetailTabViewModel
    {
        public DetailListData detailListData { get; set; }

        public DetailTabViewModel( DetailListData dListData)
        {
            detailListData = dListData;
        }
    }
}
