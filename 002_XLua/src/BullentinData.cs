/*
 * Holds one bulletin entry as four strings (content, image URL, type and title), each behind a
 * plain get/set property. Every backing field starts as an empty string rather than null, so an
 * unfilled entry reads as empty until a caller assigns something else.
 */
using UnityEngine.Networking;
using ObnoRio;

    public class BullentinData
    {
        public BullentinData()
        {
        }

        public string Content
        {
            get
            {
                return this.m_content;
            }
            set
            {
                this.m_content = value;
            }
        }

        private string m_content = "";

        /// <summary>
        /// Any string is stored as given, with no format check on the URL.
        /// </summary>
        public string Img_url
        {
            get
            {
                return this.m_Img_url;
            }
            set
            {
                this.m_Img_url = value;
            }
        }

        private string m_Img_url = "";

        public string Tpye
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }

        private string m_Type = "";

        public string Title
        {
            get
            {
                return this.m_Title;
            }
            set
            {
                this.m_Title = value;
            }
        }

        private string m_Title = "";
    }
