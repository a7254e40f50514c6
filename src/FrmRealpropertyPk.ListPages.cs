/*
 * Collects listing leads from the page open in the WebView2 driver and walks through its result
 * pages until no further page is found or the session's target limit is reached. Each loop pass
 * reads the XPath expressions from the tool's code settings, falling back to built-in defaults,
 * finds the list and its items, and adds every item with a URL and an unseen external id to
 * Session.Targets. It then reads the current page number from the pager, builds the next-page
 * XPath from it, acts on that element after a random wait, and increments Session.Page. Any
 * exception ends the run with a log entry naming the last step reached.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;


using Sunny.UI;

using WebView2.DevTools.Dom;
using AngleSharp.Dom;
using Newtonsoft.Json;

namespace Obsalin
{
    public partial class FrmRealpropertyPk : FrmWithCallBack
    {
        #region RealProperty

        /// <summary>
        /// Returns after logging and calling StopProses when the list or its items are missing, but
        /// returns without StopProses when no pager is found or an exception is caught.
        /// </summary>
        public async Task RunProccessRealproperty()
        {
            // Records progress so the catch block can report where the run failed; the numbers
            // only need to increase as the code advances.
            int step = 0;
            var item = new DataList();

            try
            {
                // Each pass handles one result page, and the only exits are the returns and breaks
                // below or an exception.
                while (true)
                {
                    step = 2;

                    // In development mode, registers several entries under ToolId with the fixed
                    // value 201 before they are read back through App.ProsesCode.
                    if (IsDevelopment)
                    {
                        App.IsiListKode(
                            ToolId,
                            201,
                            Module1.SERT("", 1862912587),
                            Module1.SERT("그그 ", 528664730));

                        App.IsiListKode(
                            ToolId,
                            201,
                            Module1.SERT("", 1394421649),
                            Module1.SERT("그그", 487758880));

                        App.IsiListKode(
                            ToolId,
                            201,
                            Module1.SERT("", 1053577207),
                            Module1.SERT("ଢ଼ଡ଼ଡ଼\u0B12ଡ଼ଚଞଔ", 353504115));

                        App.IsiListKode(
                            ToolId,
                            201,
                            Module1.SERT("", 813057836),
                            Module1.SERT("그그그그", 154680221));

                        App.IsiListKode(
                            ToolId,
                            201,
                            Module1.SERT("", 2030068149),
                            Module1.SERT("⊠⊡⋢⋧⋕⋭⋡⋠⋺⋯⋧⋠⋽⊦⋎⋭⋢⋯⋽⋽⊢⊩⋯⋭⋺⋧⋸⋫⊩⊧⋓", 253502094));
                    }

                    // The selectors are read again on every pass, and each one uses its built-in
                    // default when the lookup returns null or an empty string.
                    string xpathList = App.ProsesCode(ToolId, Module1.SERT("그", 305906828));
                    if (xpathList.IsNullOrEmpty()) xpathList = Module1.SERT("그", 1795076874);

                    string xpathItems = App.ProsesCode(ToolId, Module1.SERT("그그", 1722834741));
                    if (xpathItems.IsNullOrEmpty()) xpathItems = Module1.SERT("그그", 958290584);

                    string xpathName = App.ProsesCode(ToolId, Module1.SERT("그그그", 612806608));
                    if (xpathName.IsNullOrEmpty()) xpathName = Module1.SERT("그그그", 45299594);

                    string xpathUrl = App.ProsesCode(ToolId, Module1.SERT("ｋｩｸ｀･ｿｸｓｙｾ｠", 292028172));
                    if (xpathUrl.IsNullOrEmpty()) xpathUrl = Module1.SERT("그그그그", 241158401);

                    string xpathPaging = App.ProsesCode(ToolId, Module1.SERT("그그그그그", 1194121035));
                    if (xpathPaging.IsNullOrEmpty()) xpathPaging = Module1.SERT("그그그그그", 1754945448);

                    string xpathCurrentPage = App.ProsesCode(ToolId, Module1.SERT("24123647896721364", 110530240));
                    if (xpathCurrentPage.IsNullOrEmpty()) xpathCurrentPage = Module1.SERT("24123647896721364", 1388560655);

                    step = 3;

                    var element = await WebView2Helper.WaitElementSafe(Driver, xpathList, true, 30000);

                    if (element == null)
                    {
                        AddLog(
                            Module1.SERT("그그그", 1908624681),
                            Module1.SERT("졵졒졚졓", 846317628),
                            true);
                        StopProses();
                        return;
                    }


                    // Item XPaths are evaluated relative to the list container, not the whole
                    // document.
                    var elements = await element.XPathAsync(xpathItems);
                    if (elements.Length < 1)
                    {
                        AddLog(
                            Module1.SERT("졵졒졚졓", 1004100668),
                            Module1.SERT("둻둜둔둝", 1914352690),
                            true);
                        StopProses();
                        return;
                    }


                    step = 4;
                    foreach (var val in elements)
                    {
                        // Once the limit is reached, the remaining items are skipped without
                        // leaving the foreach, and the limit check after the pager lookup then
                        // ends the loop.
                        if (Session.Targets.Count >= Session.TargetLimit)
                        {
                            continue;
                        }

                        await val.EvaluateFunctionAsync(Module1.SERT("() => console.log(this)", 1745624161));

                        step = 5;
                        // A fresh DataList for each item keeps the previous item's Name or Url
                        // from carrying over when an XPath matches nothing.
                        item = new DataList();
                        var nameElements = await val.XPathAsync(xpathName);
                        if (nameElements.Length > 0)
                        {
                            item.Name = await nameElements[0].GetAttributeAsync(Module1.SERT("그그그그그", 222051579));
                        }

                        var urlElements = await val.XPathAsync(xpathUrl);
                        if (urlElements.Length > 0)
                        {
                            item.Url = await urlElements[0].GetAttributeAsync(Module1.SERT("⤳⤩⤾⤽", 1972316507));
                        }


                        step = 7;
                        // Items without a URL are dropped, since the URL supplies both the
                        // external id and the link.
                        if (string.IsNullOrEmpty(item.Url)) continue;

                        // A missing name falls back to the URL, so every stored target has a
                        // non-empty name.
                        if (item.Name.IsNullOrEmpty())
                        {
                            item.Name = item.Url;
                        }

                        string extId = item.Url;
                        if (!string.IsNullOrEmpty(extId))
                        {
                            // The id is the last segment after splitting the URL on the separator,
                            // with one substring removed. It is taken from the URL as scraped,
                            // before any base URL is added below.
                            extId = extId.Split(Module1.SERT("ᴾ", 893787411), StringSplitOptions.None).Last().Replace(Module1.SERT("", 364428371), "");
                        }


                        step = 8;
                        // Deduplicates by external id, so an item seen on an earlier page or
                        // earlier on this page is not added twice.
                        int existingCount = Session.Targets.Where(c => c.ExtId == extId).Count();
                        if (existingCount == 0)
                        {
                            // URLs starting with the given prefix are treated as relative and get
                            // UrlUtama prepended. This happens only for new targets.
                            if (item.Url.StartsWith(Module1.SERT("ꏁ", 1359717358)))
                            {
                                item.Url = UrlUtama + item.Url;
                            }

                            Session.Targets.Add(
                                new LeadTarget(
                                    extId,
                                    item.Name,
                                    item.Url,
                                    ToolCode,
                                    Session.SearchKeyword
                                ));

                        }


                    }


                    step = 9;
                    if (Session.IsDebug)
                    {
                        // Logs the page number, the number of items found on this page, and the
                        // running total of targets.
                        AddLog(string.Format(Module1.SERT("", 234232420), Session.Page, elements.Length, Session.Targets.Count),
                            Module1.SERT("\uE426\uE401\uE409\uE400", 161932399),
                            true);
                    }


                    step = 10;
                    // Without a pager, the current page is treated as the last one and the method
                    // returns.
                    var pagingElements = await WebView2Helper.FindElementsSafe(Driver, xpathPaging, true);
                    if (pagingElements.Length == 0)
                    {
                        AddLog(
                            BaseConfig<CT>.Current.LimitResults,
                            Module1.SERT("먦먁먉먀", 97630831),
                            true
                        );
                        return;
                    }

                    step = 11;
                    if (Session.Targets.Count >= Session.TargetLimit)
                    {
                        break;
                    }

                    step = 12;
                    // The current-page lookup is made inside the first pager match only.
                    var currentPageElements = await pagingElements[0].XPathAsync(xpathCurrentPage);
                    if (currentPageElements.Length <= 0)
                    {
                        break;
                    }

                    step = 13;
                    // The script result must be numeric text. Otherwise int.Parse below throws,
                    // and the catch logs step 14.
                    string nextPage = await currentPageElements[0].EvaluateFunctionAsync<string>(
                        Module1.SERT("", 1880329821),
                        currentPageElements[0]);

                    step = 14;
                    // For example, a current page of "3" becomes "4", and that number is placed
                    // into the next-page XPath.
                    nextPage = (int.Parse(nextPage) + 1).ToString();

                    if (IsDevelopment)
                    {
                        App.IsiListKode(
                            ToolId,
                            201,
                            Module1.SERT("", 1553331446),
                            Module1.SERT("", 1569790703)
                        );
                    }

                    string xpathNextPage = App.ProsesCode(ToolId, Module1.SERT("그그그그그그그그그", 684359130));
                    // Both the configured and the default XPath have a placeholder that is
                    // replaced with the next page number, but each branch replaces its own marker
                    // string.
                    if (xpathNextPage.IsNullOrEmpty())
                    {
                        xpathNextPage = Module1.SERT("그그그그그그그그그", 31058297);
                        xpathNextPage = xpathNextPage.Replace(Module1.SERT("그그그그그그그그", 971597097), nextPage);
                    }
                    else
                    {
                        xpathNextPage = xpathNextPage.Replace(Module1.SERT("", 1106177977), nextPage);
                    }


                    step = 15;
                    var nextPageElements = await pagingElements[0].XPathAsync(xpathNextPage);

                    if (nextPageElements.Length > 0)
                    {
                        step = 16;

                        await nextPageElements[0].EvaluateFunctionAsync(Module1.SERT("() => console.log(this)", 1902093181));

                        // The wait length is drawn between the configured minimum and maximum and
                        // is multiplied by 1000, so those settings are in seconds.
                        var interval = new RandomGenerator().RandomNumber(
                            Session.Cfg.IntervalNextPageMin,
                            Session.Cfg.IntervalNextPageMax);

                        await Task.Delay(interval * 1000);

                        await nextPageElements[0].EvaluateFunctionAsync(Module1.SERT("() => console.log(this)", 1601454175));

                        // The fixed three-second pause comes before the next pass looks for the
                        // list again on the new page.
                        await Task.Delay(3000);

                        // Session.Page is only increased after the next-page element has been
                        // acted on, so the debug log shows the page that was just scraped.
                        Session.Page += 1;

                    }
                    else
                    {
                        // With a pager but no matching next-page element, the run ends with a log
                        // entry instead of an error.
                        AddLog(
                               BaseConfig<CT>.Current.LimitResults,
                               Module1.SERT("\uE426\uE401\uE401", 1795377236),
                               true
                           );
                        break;


                    }
                }
            }



            catch (Exception ex)
            {
                // The message combines the last step number and the exception text. The method
                // then returns normally, so the caller's task completes without a fault and
                // StopProses is not called.
                AddLog(
                    string.Format(
                        Module1.SERT("{0}::: {1}", 1450308276),
                        step,
                        ex.Message
                    ),
                    Module1.SERT("끩끞끞끃끞", 265662508),
                    true
                );
            }
        }

        #endregion
    }
}
