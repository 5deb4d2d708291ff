/*
 * Keeps database connection entries in link.xml beside the executable and turns an entry into a
 * provider connection string. The file holds an XMLLink root with one Link element per entry, each
 * carrying eight child elements named after the LinkModel properties. GetLinkList reads all
 * entries and AddLink appends one, while Update and Delete find an entry by its LinkId text and
 * rewrite it. Each write method loads the file when present, edits the DOM and saves the whole
 * document back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DTE.AppCode
{
    public class LinkHelper
    {


        /// <summary>
        /// Resolved against the application base directory, so the file location does not depend on
        /// the current working directory.
        /// </summary>
        readonly string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "link.xml");

        /// <summary>
        /// 获取链接列表
        /// </summary>
        public List<LinkModel> GetLinkList()
        {
            try
            {
                // A missing file returns null rather than an empty list, so callers must check for
                // null before iterating.
                if (!System.IO.File.Exists(filePath))//判断文件是否存在
                {
                    return null;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(filePath);
                // A missing XMLLink root leaves nodes null and raises the corrupt-file error
                // below; an absent child inside a Link only leaves that property null.
                var nodes = doc.SelectSingleNode("XMLLink")?.SelectNodes("Link")?.Cast<XmlElement>()?.ToList();
                if (nodes == null)
                    throw new Exception("无链接信息或文件已损坏");
                return nodes.Select(d => new LinkModel()
                {
                    LinkId = d.SelectSingleNode("LinkId")?.InnerText,
                    LinkType = d.SelectSingleNode("LinkType")?.InnerText,
                    LinkName = d.SelectSingleNode("LinkName")?.InnerText,
                    LinkIp = d.SelectSingleNode("LinkIp")?.InnerText,
                    LinkDataBase = d.SelectSingleNode("LinkDataBase")?.InnerText,
                    LinkPort = d.SelectSingleNode("LinkPort")?.InnerText,
                    LinkPassword = d.SelectSingleNode("LinkPassword")?.InnerText,
                    LinkUser = d.SelectSingleNode("LinkUser")?.InnerText
                }).ToList();
            }
            catch (Exception ex)
            {
                // Every failure, including the corrupt-file error above, is rethrown with the
                // original as inner exception, unlike the write methods, which log and show it.
                throw new Exception("查询链接信息", ex);
            }
        }

        /// <summary>
        /// 新增数据库链接
        /// </summary>
        public void AddLink(LinkModel model)
        {
            // Errors are logged and shown to the user through LogHelper rather than rethrown, so
            // callers cannot tell whether the entry was saved.
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement xn;
                // With no file yet, a fresh XMLLink root is created in memory; nothing reaches
                // disk until the Save at the end.
                if (System.IO.File.Exists(filePath))
                {
                    doc.Load(filePath);
                    xn = doc.SelectSingleNode("XMLLink") as XmlElement;
                }
                else
                {
                    xn = doc.CreateElement("XMLLink");
                    doc.AppendChild(xn);
                }

                // The LinkId is written as given; nothing here checks that it is unique, and
                // Update and Delete act on the first Link whose LinkId matches.
                XmlElement xeLink = doc.CreateElement("Link");
                XmlElement xeLinkId = doc.CreateElement("LinkId");
                xeLinkId.InnerText = model.LinkId;    //数据库ID
                xeLink.AppendChild(xeLinkId);

                XmlElement xeLinkType = doc.CreateElement("LinkType");
                xeLinkType.InnerText = model.LinkType;   //数据库类型
                xeLink.AppendChild(xeLinkType);

                XmlElement xeLinkName = doc.CreateElement("LinkName");
                xeLinkName.InnerText = model.LinkName;   //链接名称
                xeLink.AppendChild(xeLinkName);

                XmlElement xeLinkIp = doc.CreateElement("LinkIp");
                xeLinkIp.InnerText = model.LinkIp; //数据库IP
                xeLink.AppendChild(xeLinkIp);

                XmlElement xeLinkPort = doc.CreateElement("LinkPort");
                xeLinkPort.InnerText = model.LinkPort; //数据库端口
                xeLink.AppendChild(xeLinkPort);

                XmlElement xeLinkDataBase = doc.CreateElement("LinkDataBase");
                xeLinkDataBase.InnerText = model.LinkDataBase; //数据库名
                xeLink.AppendChild(xeLinkDataBase);

                // Stored exactly as passed in; GetLinkStr decodes this value, so callers are
                // expected to supply the EncryptionDecryption-encoded form.
                XmlElement xeLinkPassword = doc.CreateElement("LinkPassword");
                xeLinkPassword.InnerText = model.LinkPassword; //数据库密码
                xeLink.AppendChild(xeLinkPassword);

                XmlElement xeLinkUser = doc.CreateElement("LinkUser");
                xeLinkUser.InnerText = model.LinkUser;   //数据库访问用户名
                xeLink.AppendChild(xeLinkUser);
                // When an existing file lacks the XMLLink root, xn is null and the new Link is not
                // attached, so the save writes the loaded content back without it.
                if (xn != null)
                    xn.AppendChild(xeLink);

                doc.Save(filePath);

            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorMsg("新增链接", ex, true);
            }
        }

        /// <summary>
        /// Rewrites every field of the entry whose LinkId matches model.LinkId, leaving LinkId
        /// itself unchanged; warnings go to the user and exceptions to the log.
        /// </summary>
        public void Update(LinkModel model)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // If the file does not exist the document stays empty, the lookup below finds
                // nothing, and the invalid-link warning is shown.
                if (System.IO.File.Exists(filePath))
                {
                    doc.Load(filePath);
                }

                var item = doc.SelectSingleNode("XMLLink")?.SelectNodes("Link")?.Cast<XmlElement>()?.FirstOrDefault(d => d.SelectSingleNode("LinkId")?.InnerText == model.LinkId);
                if (item == null)
                {
                    MessageShow.ShowWarn("无效的链接");
                    return;
                }
                // Each child is checked before it is overwritten; a missing one returns before
                // Save, so edits already made in memory are discarded and the file is left
                // untouched.
                var linkType = item.SelectSingleNode("LinkType");
                if (linkType != null)
                    linkType.InnerText = model.LinkType;   //数据库类型
                else
                {
                    MessageShow.ShowWarn("更新失败，文件已损坏");
                    return;
                }
                var linkDataBase = item.SelectSingleNode("LinkDataBase");
                if (linkDataBase != null)
                    linkDataBase.InnerText = model.LinkDataBase; //数据库名
                else
                {
                    MessageShow.ShowWarn("更新失败，文件已损坏");
                    return;
                }

                var linkIp = item.SelectSingleNode("LinkIp");
                if (linkIp != null)
                    linkIp.InnerText = model.LinkIp; //数据库IP
                else
                {
                    MessageShow.ShowWarn("更新失败，文件已损坏");
                    return;
                }
                var linkName = item.SelectSingleNode("LinkName");
                if (linkName != null)
                    linkName.InnerText = model.LinkName;   //链接名称
                else
                {
                    MessageShow.ShowWarn("更新失败，文件已损坏");
                    return;
                }
                var linkPassword = item.SelectSingleNode("LinkPassword");
                if (linkPassword != null)
                    linkPassword.InnerText = model.LinkPassword; //数据库密码
                else
                {
                    MessageShow.ShowWarn("更新失败，文件已损坏");
                    return;
                }
                var linkPort = item.SelectSingleNode("LinkPort");
                if (linkPort != null)
                    linkPort.InnerText = model.LinkPort; //数据库端口
                else
                {
                    MessageShow.ShowWarn("更新失败，文件已损坏");
                    return;
                }
                var linkUser = item.SelectSingleNode("LinkUser");
                if (linkUser != null)
                    linkUser.InnerText = model.LinkUser;   //数据库访问用户名
                else
                {
                    MessageShow.ShowWarn("更新失败，文件已损坏");
                    return;
                }
                // Saving only after all seven fields are set keeps the file from holding a partly
                // updated entry.
                doc.Save(filePath);

            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorMsg("新增链接", ex, true);
            }
        }

        /// <summary>
        /// Marks an entry as removed instead of deleting its element: the Link stays in the file
        /// with its LinkId, type, host and user intact.
        /// </summary>
        public void Delete(LinkModel model)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                if (System.IO.File.Exists(filePath))
                {
                    doc.Load(filePath);
                }

                var item = doc.SelectSingleNode("XMLLink")?.SelectNodes("Link")?.Cast<XmlElement>()?.FirstOrDefault(d => d.SelectSingleNode("LinkId")?.InnerText == model.LinkId);
                if (item == null)
                {
                    MessageShow.ShowWarn("无效的链接");
                    return;
                }

                //开始修改节点
                item.SelectSingleNode("LinkName").InnerText = "已删除";
                // The password is replaced by the encoded form of a fixed placeholder, so
                // GetLinkStr can still decode it but the stored credential no longer exists in the
                // file.
                item.SelectSingleNode("LinkPassword").InnerText = EncryptionDecryption.encode("********");
                doc.Save(filePath);

            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorMsg("删除链接", ex, true);
            }
        }

        /// <summary>
        /// 生成数据库链接字符串
        /// </summary>
        public string GetLinkStr(LinkModel model)
        {
            string result = "";
            // LinkType must match one of the three names exactly, case included; any other value,
            // or null, matches no case and the empty string is returned.
            switch (model.LinkType)
            {
                case "Oracle":
                    // Builds an inline connect descriptor with LinkDataBase as the service name;
                    // LinkPort is inserted as-is even when empty.
                    result = "Data Source = (DESCRIPTION = (ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)(HOST = " + model.LinkIp + ")(PORT = " + model.LinkPort + ")))(CONNECT_DATA = (SERVER = DEDICATED)(SERVICE_NAME = " + model.LinkDataBase + "))); User Id = " + model.LinkUser + "; Password = " + EncryptionDecryption.decode(model.LinkPassword) + "; ";
                    break;
                case "SQLServer":
                    // The port is appended after a comma only when present: host db1 with port
                    // 1433 gives Data Source = db1,1433, while a blank port gives Data Source =
                    // db1 with no port part.
                    result = "Data Source = " + model.LinkIp + (string.IsNullOrWhiteSpace(model.LinkPort) ? "" : "," + model.LinkPort) + ";" + "Initial Catalog = " + model.LinkDataBase + ";User Id = " + model.LinkUser + ";" + "Password = " + EncryptionDecryption.decode(model.LinkPassword) + ";";
                    break;
                case "MySQL":
                    // SSL is turned off and the character set fixed to utf8; as in the other
                    // cases, the password is decoded from its stored form here.
                    result = "server=" + model.LinkIp + ";port=" + model.LinkPort + ";user=" + model.LinkUser + ";password=" + EncryptionDecryption.decode(model.LinkPassword) + "; database=" + model.LinkDataBase + ";SslMode=none;charset=utf8";
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// Mirrors one Link element; every field is kept as text, including the port, and LinkPassword
    /// holds the encoded password.
    /// </summary>
    public class LinkModel
    {
        public string LinkId { get; set; }
        public string LinkType { get; set; }
        public string LinkName { get; set; }
        public string LinkIp { get; set; }
        public string LinkPort { get; set; }
        public string LinkUser { get; set; }
        public string LinkPassword { get; set; }
        public string LinkDataBase { get; set; }
    }
}
