/*
 * Simple item record with an id, title and price, plus a selection flag. Id, title and price can
 * be set only through the constructor. IsSelected stays publicly writable so the selection can
 * change later.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    public class TOPSimpleItem
    {
        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
            }
        }

        private long _numIid;

        public long NumIid
        {
            get { return _numIid; }
            private set
            {
                _numIid = value;
            }
        }

        private string _title;

        public string Title
        {
            get { return _title; }
            private set
            {
                _title = value;
            }
        }

        private string _price;

        public string Price
        {
            get { return _price; }
            private set
            {
                _price = value;
            }
        }
        /// <summary>
        /// Each value is stored as given. The price stays a string and is never parsed.
        /// </summary>
        public TOPSimpleItem(bool isSelected, long numIid, string title, string price)
        {
            this.IsSelected = isSelected;
            this.NumIid = numIid;
            this.Title = title;
            this.Price = price;
        }
    }
}
