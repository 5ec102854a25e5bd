/*
 * Holds the app's shared state as public static fields of one MonoBehaviour: numbered UI strings,
 * server endpoints, colors, per-test score and timing tables, and two word dictionaries sized from
 * TotalNumVoc. GenItems draws one quiz item per call from mydic, checks and spends per-rank quotas
 * in NumRankX through chkNumRankX and DecNumRankX, and writes the target and four shuffled choices
 * into myoptions. EndofTestX and CalTimeStr turn the oxs table and timeRemaining into final counts
 * and a time label. The IMGUI helpers draw popup windows whose content and visibility come from
 * MydoWindow, myMsg and the yes/no flags. LoginOnline is a coroutine that posts login state and a
 * usage count to the server.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class pubvar : MonoBehaviour {

    public static string     VerStr = "Ver.09092019";
    public static string  myTitle = "PVQC ELW-Comprehension-綜合類\n"
                                  + "<color=#aa07b1>Fundamentals基礎級</color>";
    public static string myTitle2 = "生活與職場英文";
    /// <summary>
    /// TotalNumVoc drives the sizes below; static initializers run in textual order, so myint,
    /// halfTotalNumVoc and the dictionary arrays see this value only because they are declared
    /// after it.
    /// </summary>
    public static int  TotalNumVoc = 881;
    public static int      myGrade = 201001;
    public static int      authBit = 8;


    public static string[] authCode =
            new string[4] { "AUTH_CODE_1","AUTH_CODE_2","AUTH_CODE_3","AUTH_CODE_4" }; // 授權碼

    /// <summary>
    /// Gates EndofTestX and switches CalTimeStr from showing remaining time to showing elapsed
    /// time.
    /// </summary>
    public static bool         xEnd;
    public static int anaSelectItem;
    /// <summary>
    /// Sent as the chknum field by LoginOnline.
    /// </summary>
    public static int     checksum;
    public static int      numOnLine;
    public static int     xusedQty;
    public static int     yusedQtyFlag;

    /// <summary>
    /// Seven entries, the same count as timeLimit and the columns of oxs.
    /// </summary>
    public static string[] testTitles =
              new string[7] {"PK測驗"
        ,"測驗1:看中文,拼寫英文"
        ,"測驗2:看英文,選中文"
        ,"測驗3:聽英文發音,選中文"
        ,"測驗4:聽英文發音,選英文"
        ,"測驗5:看中文,聽選英文發音"
        ,"測驗6:看英文,聽選英文發音"
        ,};
    public static string myBrandNm = "PVQC";
    public static string     myCmpNm = "EXAMPLECO";
    public static string       myMsg = "歡迎光臨EXAMPLECO系統!";
    public static int      myScreenW;
    public static Vector2 scale;
    public static Vector2 pivotPoint;
    public static bool MyMsgBox;
    public static string PKAuth;
    public static string xtarget;
    public static string xoopt1;
    public static string xoopt2;
    public static string xoopt3;
    public static string xoopt4;
    public static int LastScrt1;
    public static int LastScrt2;
    public static int LastScrt3;
    public static int LastScrt4;
    public static int LastScrt5;
    public static int LastScrt6;
    public static string LastScrSpt;
    public static Texture2D aa1;
    public static Texture2D aa2;
    public static Texture2D aa3;
    public static Texture2D aa4;
    public static Texture2D aa5;
    public static Texture2D aa6;
    public static bool WantToLogut;
    public static int myinttmp;

    /// <summary>
    /// Entries are looked up by number, such as StrTable[1] and StrTable[2] in CalTimeStr and
    /// StrTable[156] and StrTable[157] as the Yes and No labels in DoWindow2, so inserting or
    /// removing an entry shifts every later index; new strings belong at the end.
    /// </summary>
    public static string[] StrTable =
       new string[] {
    "返回","本測驗餘時:","本測驗耗時:","認證碼:","監考員帳號:","考生身份證末5碼:"    //0~5
    ,"Email或Password不可是空的、不可包含空格(space)、Email必須包含@與句點(.)","連接中，請稍候...","Login","Quit","Goto server"   //6~10
    ,"您已經輸入認證碼，表示是正式檢測，您還必須輸入「監考員帳號」與您自己的「身份證末5碼」。","「認證碼」必須輸入「剛好15碼」，「身份證末5碼」必須輸入「剛好5碼」，請檢查您輸入的碼數是否正確。","您輸入的認證碼錯誤。","認證碼有問題。"   //11~14
    ,"網路或server回應錯誤，請確認網路是連通的。"         //15
    ,"查無此Email帳號，請確認Email正確後，再次按Login鈕。"                                     //16
    ,"Logout成功，請再次按離開鈕。"                                                              //17
    ,"密碼正確。"                                                                                //18
    ,"認證碼已經超出授權期間：\n" ,"現在不能使用，因為認證碼授權使用的時段是："                   //19~20
    ,"認證碼的授權數量是", "，目前已經額滿了。"                                                  //21~22
    ,"授權日期有效。","授權碼OK。","歡迎","已經重複登入，必須由公司處理後，才能使用，請與公司連絡。"   //23~26
    ,"您的帳號還沒有開通授權使用此軟體。","您的帳號開通授權不是此軟體，是其他軟體。","授權日期已經過期，請與公司連絡。" //27~29
    ,"密碼不正確。"                                                                              //30
    ,"請選取測驗","OK","離開"   //31~33
    ,"題目:","答題區(","送出此答案"//34~36
    ,"對:","題  錯:","題  第","題"//37~40
    ,"停止測驗","下一測驗","看成績","查答案請選取測驗"  //41~44
    ,"題目:第","只看答錯的","本題"//45~47
    ,"答對。","答錯。"//48~49
    ,"答案是:","您的回答是:"//50~51
    ,"上一題","已經是第1題","下一題","已是最後一題" //52~55
    ,"測驗:[","自我診斷系統","\n測驗"//56~58
    ,"成績:","，使用時間:"  //59~60
    ,"沒做完100題，成績:0，使用時間:"  //61
    ,"沒有選取。" //62
    ,"\n總成績:","\n總使用時間:"  //63~64
    ,"總成績"//65
    ,"查答案"//66
    ,"離開本畫面成績將清除。\n","成績上傳失敗!請先確認網路正常連網，然後按下【再上傳成績】鈕，若登入後台(Goto server)\n發現成績未成功上傳時，請監考員協助將儲存於本軟體安裝所在位置的成績畫面檔案留存備查。\n(檔名：科目+日期+考生名+時間)" //67,68
    ,"成績上傳成功!"//69
    ,"，估計單詞量:"//70
    ,"網路有點慢、或沒連網，請再按一次Login後，等5秒試試看。"//71
    ,  "免費試用" // 72
    ,  "手機號:" // 73
    ,  "Email:" // 74
    ,  "密碼:" // 75
    ,  "姓名:" // 76
    ,  "請輸入下列資料" // 77
    ,  "完成註冊可獲得免費三天試用。" // 78
    ,  "註冊" // 79
    ,  "不可是空的" // 80
    ,  "註冊成功，已經同時開通[相同等級]的[測評]與[學評]系統，請開始使用本系統" // 81
    ,  "註冊失敗，可能是手機號、email已經有人註冊過，請更正後，重新註冊。" // 82
    ,  "網路商店", "教學影片", "加公司的LINE"// 83, 84, 85
    ,  "必須全部是數字，且至少10個數字。" // 86
    ,  "題" // 87
    ,  "網路有點慢、或沒連網，造成連網失敗。", "還剩:", "用了:"  // 88, 89, 90
    ,  "您機器上的[已學單詞總數+已刪除單詞數]=", ",與後台的數值不同，請將此畫面截圖下來，傳給公司，為您解決此問題。"//91, 92
    ,  "找不到學習紀錄檔案","。若是第一次使用，請執行初始化。"  //93,94
    ,  "天後複習" //95
    ,  "維護功能","初始化","備份學習資料","備份完成!","還原學習資料","沒有備份資料，無法還原!","還原完成!"  //96~102
    ,  "題，成績:0", "您確定要初始化嗎?", "確定初始化", "初始化完成!" // 103~106
    ,  "刪除1K單詞表","1K單詞表已經刪除!","恢復所有刪除單詞","已經恢復所有刪除單詞!" // 107~110
    ,  "數量:"// 111
    ,  "產生已學詞數","您設定的數值不合理，不可大於"  // 112,113
    ,  "完成產生已學詞數!"  // 114
    ,  "聽音速讀"// 115
    ,  "刪掉這詞","上一詞","第一詞","下一詞","最後一詞" // 116~120
    ,  "測驗" // 121
    ,  "學新詞彙","智慧複習","已經無新詞彙","無需複習","已學數量:","需複習量:","已刪除量:","每批數量:" // 122~129
    ,  "調出已經刪掉的詞" // 130
    ,  "維護","學習場" // 131~132
    ,  "答題區(","),題數:",",練習次數:" // 133~135
    ,  "練習結束，請進行測驗。" // 136
    ,  "答錯，請重新輸入。" // 137
    ,  "Logout失敗，請確認網路是連通的，再次按離開鈕。" // 138
    ,  "秒數:",">>" // 139,140
    ,  "保存密碼","送出此答案","本測驗結束，返回最後一題畫面後，\n請按「下一測驗」或「看成績」鈕進入下一項測驗。"//141~143
    ,  "看答案","請看答案!","第",",連","題無人錯" // 144~148
    ,  "請作答!","請停止作答!" // 149~150
    ,  "長度="  // 151
    ,  "(全部)","(本級)" // 152,153
    ,  "授權碼長度不足，請將此畫面截圖下來，傳給公司，為您解決此問題。" // 154
    ,  "您確定放棄本次所有成績不上傳嗎？任何一項選取的測驗沒有完成100題的測驗時，視為非正式測驗，成績將不會上傳。" // 155
    ,  "是","否"
    ,  "請先於上方答題區按一下，再開始輸入英文詞彙，\n作答完成後按「送出此答案」鈕、或按下鍵盤的Enter鍵。\n按下F10鍵可唸出聲音。"
    ,"再上傳成績"
    ,"通過"
    ,"<color=red>未通過</color>"
    ,"<color=red>恭喜您通過"
    ,"拼寫(Spelling)"
    ,"能力檢測!!"
    ,"請儘速與本檢定各區服務代表聯繫繳費申請證書。</color>"
    ,"分(滿分100分)"
    ,"分(滿分600分)"
    ,"返回選擇畫面後，將無法再查看本次測驗的作答內容，您確定要結束本功能嗎?"
    ,"沒有選做"
    ,"成績上傳失敗！請先確認網路正常連線，然後按下【再上傳成績】鈕重新上傳。"
    ,"Helps & Directions"
    ,"您輸入的監考員email不存在。"
    ,"考前再確認事項"
    ,"以上確認無誤"
    ,"證書姓名預覽："
    ,"考試科目/級別："
    ,"(※若原報名註冊資料有誤需修正或有特殊需求者，請於考試當天速洽國際證書代辦單位提出【考生資料修正】申報作業。\n若未提出則視同不需修正，成績通過且已繳費者將依照上列資料核發證書，後續如需修改姓名將另收取手續費。)"
    ,"考後離場前再確認事項"
    ,"1.後台Server今日接收的正式檢定成績如下："
    ,"★若與剛才的檢定成績不符，請務必向監考員反映，以免成績遺失無法認列申請證書。"
    ,"成績我已確認完畢，有疑慮處已向監考員反映！"
    ,"2.成績通過且繳費申請證書者請留意："
    ,"★若原報名註冊資料有誤需修正或有特殊需求者，請於考試當天速洽國際證書代辦單位提出申報作業。"
    ,"是，我已了解！"
    ,"Goto Server自行檢核成績"
    ,"查無成績"
    ,"個人資料使用授權"
    ,"我已瞭解並同意授權"
    ,"一、"
    ,"二、"
    ,"三、"
    ,"本人同意授權貴公司、辦理檢定單位、就讀學校、就讀補習班、父母、師長"+
            "使用個人相關資料，辦理或運用於英文(如背單字、詞彙、句型、對話、其它等)"+
            "或計算機等與其它專業類別的檢定、測驗、比賽、學習、評比、研究分析等"+
            "活動之註冊、各項訊息通知、文件製作等所需一切必要及相關業務。"
    ,"貴公司應對上揭本人個人資料保密，除非經過本人允許才能公開或符合以下情況：\n"+
            "1.經由合法公開的途徑。\n"+
            "2.為免除本人生命、身體、健康、自由或財產上之危險。\n"+
            "3.為保護或防衛活動相關人員或第三人的權益。\n"+
            "4.為保護本活動各相關單位或其他單位之權益。"
    ,"貴公司應擔保絕不會意圖不法之所有任意出售、交換、或出租任何本人個人資料給其他團體、個人或私人企業。"+
            "但有下列情形或類似之情形者，則可以提供：\n"+
            "1.配合活動相關職權機關依職務需要之調查或使用。\n"+
            "2.基於善意相信揭露為法律需要。\n"+
            "3.為維護和改進活動服務而用於管理或保存。" // 194
    ,"請輸入自動開通授權碼" // 195
    ,"自動開通碼有錯誤!" // 196
    ,"這個【自動開通碼】已經使用過，不可再用。" // 197
    ,""
};

    public static string myServerDate = ""; 
    public static string myServerTime = ""; 

    /// <summary>
    /// One more than the 100 items per test: GenItems stops after mypicknum-1 = 100 items, and
    /// EndofTestX expects the two count rows of oxs to sum to that same 100.
    /// </summary>
    public static   int      mypicknum = 100 + 1;
    /// <summary>
    /// Count of items generated in the current test; GenItems reloads the rank quotas only when it
    /// is 0 and refuses to generate once it reaches 100.
    /// </summary>
    public static   int      xitem = 0;
    public static   
     bool[] toggleTxt = new bool[]
      {    true,true,true,true,true,
           true,true};
    /// <summary>
    /// 882 with TotalNumVoc at 881, so word indices 1 to 881 fit with slot 0 to spare.
    /// </summary>
    public static int myint = TotalNumVoc + 1;

    /// <summary>
    /// Integer division: 881 / 2 - 1 = 439.
    /// </summary>
    public static int halfTotalNumVoc = TotalNumVoc / 2 - 1;

    /// <summary>
    /// Every array is sized myint, so any word index GenItems draws is in range for all nine
    /// columns.
    /// </summary>
    public static dicwords mydic=
       new dicwords(new int[myint],new int[myint]
                    ,new string[myint],new string[myint]
                    ,new string[myint],new string[myint]
                    ,new string[myint]
                    ,new bool[myint]
                    ,new int[myint]);
    public static dicwords mydic2=
       new dicwords(new int[myint],new int[myint]
                    ,new string[myint],new string[myint]
                    ,new string[myint],new string[myint]
                    ,new string[myint]
                    ,new bool[myint]
                    ,new int[myint]);
    /// <summary>
    /// Six blocks of mypicknum slots, 606 entries per array.
    /// </summary>
    public static pickeditems mypick=
       new pickeditems(new int[6*mypicknum],new int[6*mypicknum]
                      ,new bool[6*mypicknum],new string[6*mypicknum]
                      ,new int[6*mypicknum],new string[6*mypicknum]
                      ,new int[6*mypicknum],new string[6*mypicknum]
                      ,new int[6*mypicknum],new string[6*mypicknum]
                      ,new int[6*mypicknum],new string[6*mypicknum]
                      );
    private int i, j;

    /// <summary>
    /// Layout written by GenItems: slot 0 holds the target word index, slots 1 to 4 the shown
    /// choices, and slot 5 which of slots 1 to 4 holds the target; -1 marks that nothing has been
    /// generated yet.
    /// </summary>
    public static int[] myoptions = new int[]{-1,0,0,0,0,-1};
    /// <summary>
    /// Rows 0 and 1 hold the per-test counts that EndofTestX sums, with unanswered items added to
    /// row 1; row 2 holds elapsed seconds. Columns are test numbers 0 to 6.
    /// </summary>
    public static int[,] oxs=new int[3,7];
    private string targetAvoidStr;
    /// <summary>
    /// Seconds left in the running test; EndofTestX subtracts it from that test's limit.
    /// </summary>
    public static float timeRemaining = 0;
    /// <summary>
    /// Seconds per test: index 0 is 0, index 1 is 1200 (20 minutes), and indexes 2 to 6 are 600
    /// each.
    /// </summary>
    public static float[] timeLimit = new float[] {0,20*60, 10 * 60, 10 * 60 , 10 * 60 , 10 * 60 , 10 * 60 };

    public static bool anaFlag = false;
    public static bool upLoadFlag = false;

    /// <summary>
    /// Remaining picks per rank band, loaded in GenItems: one counter for ranks 1-3, one for ranks
    /// 4-8, and one each for ranks 9 to 20 at NumRankX[rank-7].
    /// </summary>
    private int[] NumRankX = new int[14];

    public static int CutDict = 0;

    void Start () {
    }

    void Update () {
    }

    /// <summary>
    /// Generates the next item for test testnum into myoptions and returns true, or returns false
    /// once 100 items exist. With pk true only the target is drawn, and words with avoid entries
    /// are barred as targets; otherwise three distractors are also drawn and shuffled in with it.
    /// </summary>
    public bool GenItems(bool pk, int testnum)
    {
        // Quotas total 10 + 30 + 12*5 = 100, exactly the items per test, so the rank bands appear
        // in fixed proportions.
        if(xitem==0){
           NumRankX[0]=10;
           NumRankX[1]=30;
           NumRankX[2]=5;
           NumRankX[3]=5;
           NumRankX[4]=5;
           NumRankX[5]=5;
           NumRankX[6]=5;
           NumRankX[7]=5;
           NumRankX[8]=5;
           NumRankX[9]=5;
           NumRankX[10]=5;
           NumRankX[11]=5;
           NumRankX[12]=5;
           NumRankX[13]=5;
        }
        if((xitem<(mypicknum-1))&&(xitem>=0)){
         // With myint at its initial 882, the else branch runs; it tracks use per test in xtxused
         // rather than in the lifetime xused flags.
         if(myint>2000){
          do{
            // Integer Random.Range excludes its upper bound, so candidates run from 1 to myint-2.
            j=UnityEngine.Random.Range(1,myint-1);
            if(pk){ // 若是pk，要註銷被題目單字避開的單字
              if(mydic.avoiditems[j]!=""){ // 被pk的主題字所避開的單字
                mydic.xused[j]=true;
              }
            }
            if(mydic.engword[j].Length < 6 || mydic.engword[j].Equals(mydic.engword[j].ToUpper()) ){ // 若是單字長度小於6或是全部大寫( 沒有小寫字母時發生)
              mydic.xused[j]=true;
            }
            if(!(chkNumRankX(j))){
              mydic.xused[j]=true;
            }
          }while(mydic.xused[j]==true);
        }else{ // 若 myint <= 2000
          // Each rejected candidate is stamped with testnum and so skipped on every later draw in
          // this test. The loop ends only on a word of at least six letters, with lowercase
          // letters, within its rank quota and, for pk, without an avoid entry.
          do{
            j=UnityEngine.Random.Range(1,myint-1);
            if(pk){ // 若是pk，要註銷被題目單字避開的單字
              if(mydic.avoiditems[j]!=""){ // 被pk的主題字所避開的單字
                mydic.xtxused[j]=testnum;
              }
            }
            if(mydic.engword[j].Length < 6 || mydic.engword[j].Equals(mydic.engword[j].ToUpper()) ){ // 若是單字長度小於6或是全部大寫( 沒有小寫字母時發生)
              mydic.xtxused[j]=testnum;
            }
            if(!(chkNumRankX(j))){
              mydic.xtxused[j]=testnum;
            }
          }while(mydic.xtxused[j]==testnum);
        }
          // Marks the accepted target in both trackers and spends one unit of its rank quota, so
          // it cannot repeat in this test.
          mydic.xused[j]=true;
          mydic.xtxused[j]=testnum;
          DecNumRankX(j);
          myoptions[0]=j;
          // A distractor is rejected if its English word is a substring of the target's avoid
          // string, or if it repeats the target or an earlier distractor.
          targetAvoidStr = mydic.avoiditems[j];
          if(pk==false){
           do{ // 選中文的四個選項
            j=UnityEngine.Random.Range(1,myint-1);
           }while(((myoptions[0]==j)||(targetAvoidStr.Contains(mydic.engword[j]))	));
           myoptions[1]=j;
           do{
            j=UnityEngine.Random.Range(1,myint-1);
           }while(((myoptions[0]==j)||(myoptions[1]==j)||(targetAvoidStr.Contains(mydic.engword[j]))	));
           myoptions[2]=j;
           do{
            j=UnityEngine.Random.Range(1,myint-1);
           }while(((myoptions[0]==j)||(myoptions[1]==j)||(myoptions[2]==j)||(targetAvoidStr.Contains(mydic.engword[j]))	));
           myoptions[3]=j;
            // Range(1,5) gives 1 to 4. The target moves into slot i and the word from slot i moves
            // to slot 4; for example, with target t and choices a,b,c and i=2, slots 1 to 4 end as
            // a,t,c,b and slot 5 holds 2.
            i=UnityEngine.Random.Range(1,5);
            myoptions[4]=myoptions[i];
            myoptions[i]=myoptions[0];
            myoptions[5]=i;
          }
          // Counted only when an item is actually produced.
          xitem++;
          return true;
        }
       return false; // No item
    } // end of GenItems

    /// <summary>
    /// True when the word's rank band still has quota left, e.g. rank 12 checks NumRankX[5]; a rank
    /// outside 1 to 20 always fails, so such words never become targets.
    /// </summary>
    private bool chkNumRankX(int jj){
      if((mydic.rankx[jj]>=1)&&(mydic.rankx[jj]<=3)){
        if(NumRankX[0]>0){
          return true;
        }
      }else if ((mydic.rankx[jj]>=4)&&(mydic.rankx[jj]<=8)){
        if(NumRankX[1]>0){
          return true;
        }
      }else if(mydic.rankx[jj] >= 9 && mydic.rankx[jj]<=20){
        if(NumRankX[mydic.rankx[jj]-7]>0){
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Uses the same band mapping as chkNumRankX; a rank outside 1 to 20 changes nothing.
    /// </summary>
    private void DecNumRankX(int jj){
      if((mydic.rankx[jj]>=1)&&(mydic.rankx[jj]<=3)){
          NumRankX[0]=NumRankX[0]-1;
      }else if((mydic.rankx[jj]>=4)&&(mydic.rankx[jj]<=8)){
          NumRankX[1]=NumRankX[1]-1;
      }else if((mydic.rankx[jj]>=9)&&(mydic.rankx[jj]<=20)){
          NumRankX[mydic.rankx[jj]-7]=NumRankX[mydic.rankx[jj]-7]-1;
      }
    }

    /// <summary>
    /// Visibility flags read by myDrawWin and DoWindow0: slot 0 shows the target, slots 1 to 4 the
    /// four choices.
    /// </summary>
    public static bool[] MydoWindow = new bool[6];

    /// <summary>
    /// Acts only once the test has ended. Elapsed seconds are the limit minus remaining time,
    /// truncated: 600 - 135.4 gives 464. If only 80 items were recorded, 20 are added to row 1 so
    /// the totals again reach 100.
    /// </summary>
    public void EndofTestX(int tt){ // xEnd=true 表完成測驗
     if(xEnd){
       oxs[2,tt]=(int)(timeLimit[tt]-timeRemaining);
       if((oxs[0,tt]+oxs[1,tt])!=(mypicknum-1)){ // 記錄的次數不符100時，(錯誤的次數)
         int jj=(mypicknum-1)-(oxs[0,tt]+oxs[1,tt]);
         oxs[1,tt]=oxs[1,tt]+jj; // 不足100時，沒有做的題數視做答錯
       }
     }
    }

    /// <summary>
    /// Before the end, shows the running countdown through the timer's formatter; after it, formats
    /// the stored elapsed seconds, so 464 becomes 07:44.
    /// </summary>
    public string CalTimeStr(HHFtimer xTimer,int ttnum){ 
      if(!(xEnd)){
        return StrTable[1] + xTimer.timeStr(timeRemaining); // 顯示餘時
      }else{ // 顯示耗時
        int minutes=oxs[2,ttnum]/60; // 秒數 to 分鐘數
        int seconds=oxs[2,ttnum]%60; // 扣掉分鐘數的秒數
        return StrTable[2] + minutes.ToString("00") + ":" + seconds.ToString("00");
      }
    }

    /// <summary>
    /// Reads fixed positions 0-3, 5-6 and 8-9, so the input needs at least 10 characters with one
    /// separator character at positions 4 and 7, or Substring throws. xdef picks the output
    /// separator; any other value gives an empty string.
    /// </summary>
    public string ChangeDateFormat(string inputDate,string xdef){
      string outputDate="";
      switch(xdef) {
      case "-": // yyyy-mm-dd
       outputDate=inputDate.Substring(0,4)+"-"+inputDate.Substring(5,2)+"-"+inputDate.Substring(8,2);
       break;
      case "/": // yyyy/mm/dd
       outputDate=inputDate.Substring(0,4)+"/"+inputDate.Substring(5,2)+"/"+inputDate.Substring(8,2);
       break;
      case "": // yyyymmdd
       outputDate=inputDate.Substring(0,4)+inputDate.Substring(5,2)+inputDate.Substring(8,2);
       break;
      default:
       outputDate="";
       break;
      }
      return outputDate;
    }

    /// <summary>
    /// Screen.height / baseH is a float division. At a height of 600, scale.y is 0.78125 and
    /// scale.x follows it; at 1080, scale.y is 1.40625 and scale.x is capped at 1, so the
    /// horizontal scale never enlarges.
    /// </summary>
    public void AdjScale(){
     scale.y = Screen.height / baseH;
     if(scale.y > 1f){
       scale.x = 1f;
     }else{
       scale.x = scale.y;
     }
     // myScreenW/2 is an integer division, done before the conversion to float.
     pivotPoint = new Vector2(myScreenW/2, 0.0f);
    }

    public void myDrawYNWin(){
     // 2/3.0f keeps the fraction in floats, since 2/3 would be 0. On the 1024 by 768 base, this
     // centers a 682.67 by 512 window at 170.67, 128.
     GUI.Window(2,new Rect((baseW)/6,(baseH)/6,(baseW)*(2/3.0f),(baseH)*(2/3.0f)),DoWindow2,"");
    }
    public void myDrawWinMsg(){
     // A 600-wide window centered on baseW, at x = 212 with baseW 1024.
     GUI.Window(1,new Rect((baseW-600)/2,170,600,400),DoWindow1,"");
    }
    public void myDrawWin(){ // 顯示目標字與選項
     // Draws only while one of the first five flags is set, and ResetAllmyWin keeps at most one of
     // them set.
     if(MydoWindow[0]||MydoWindow[1]||MydoWindow[2]||MydoWindow[3]||MydoWindow[4]){
      GUI.Window(0,new Rect((baseW-600)/2,170,600,400),DoWindow0,"");
     }
    }
   public void myCloseWin(){
     ResetAllmyWin(5);
   }

 public void DoWindow0(int windowID){
    string shownText="";
    GUIStyle mybluef = new GUIStyle();
    mybluef.normal.textColor = myBlue;
    mybluef.alignment = TextAnchor.UpperLeft;
    mybluef.fontSize = 48;
    mybluef.wordWrap = true;
    // If several flags were set, the later check would win.
    if(MydoWindow[0]){
     shownText=xtarget; 
    }
    if(MydoWindow[1]){
     shownText=xoopt1;
    }
    if(MydoWindow[2]){
     shownText=xoopt2;
    }
    if(MydoWindow[3]){
     shownText=xoopt3;
    }
    if(MydoWindow[4]){
     shownText=xoopt4;
    }
    GUI.Label (new Rect (5, 10, 580, 700), shownText, mybluef);
 }

 /// <summary>
 /// Toggles flag x and clears the other four, so repeated calls with the same x show and hide that
 /// window; any x outside 0 to 4, such as 5, clears them all.
 /// </summary>
 public void ResetAllmyWin(int x){ // ResetAllmyWin(5); // 全都不顯示
  for(int k=0;k<=4;k++){
   if(k==x){
    MydoWindow[k]=!(MydoWindow[k]);
   }else{
    MydoWindow[k]=false;
   }
  }
 }

  public void DoWindow1(int windowID){
    GUIStyle mybluef = new GUIStyle();
    // GUI.Button returns true only on the GUI pass of the click.
    if(GUI.Button(new Rect(200,320,200,50),StrTable[0])){ // 離開
      MyMsgBox=false;
    }
    mybluef.normal.textColor = myBlue;
    mybluef.alignment = TextAnchor.MiddleCenter; // 置中
    mybluef.fontSize = 28;
    mybluef.wordWrap = true;
    GUI.Label (new Rect (10, 10, 580, 300), myMsg, mybluef);
  }
  public static bool MyYNdiag=false;
  public static bool MyYesBtn = false;
  public void DoWindow2(int windowID){
    GUIStyle mybluef = new GUIStyle();
    // Reset on every GUI pass, so MyYesBtn is true only for the pass in which Yes was clicked;
    // either button clears MyYNdiag.
    MyYesBtn=false;
    // The 300 pixels of the two buttons are taken from the window width and the rest is split into
    // three equal gaps. On the 1024 base, each gap is about 127.6, placing Yes at 127.6 and No at
    // 405.1.
    if(GUI.Button(new Rect(((baseW)*(2/3.0f)-300)*(1/3.0f),(baseH)*(2/3.0f)-110,150,80),StrTable[156])){ // 是
      MyYesBtn=true; MyYNdiag=false;
     }
    if(GUI.Button(new Rect(((baseW)*(2/3.0f)-300)*(2/3.0f)+150,(baseH)*(2/3.0f)-110,150,80),StrTable[157])){ // 否
      MyYesBtn=false; MyYNdiag=false;
    }
    mybluef.normal.textColor = myBlue;
     mybluef.alignment = TextAnchor.UpperLeft;
    mybluef.fontSize = 32;
    mybluef.wordWrap = true;
    GUI.Label (new Rect (30, 30, (baseW)*(2/3.0f)-80, (baseH)*(2/3.0f)-120), myMsg, mybluef);
  }

/// <summary>
/// 100, since mypicknum is declared above as 101.
/// </summary>
public static int numWdLearn = mypicknum-1;
public static string myUserName = "";
public static string myEngLastNm="";
public static string myEngFirstNm="";
public static string myNmFmt ="";

    public static float baseW =  1024.0F;
    public static float baseH =  768.0F;
    // ------------URL Server-------------------------------------------------------
    public static string serverBaseAddr = "https://www.examplecorp-tw.example";
    public static string serverBaseAddrSC = "https://www.examplecorp-cn.example/app2";
    public static string HelpBaseAddr = "http://www2.examplecorp-world.example/directions/directions2-cht.php";
    public static string HelpBaseAddrSC = "http://www2.examplecorp-world.example/directions/directions2-chs.php";
    /// <summary>
    /// These concatenations read serverBaseAddr during static initialization, so it must stay
    /// declared above them; declared below, it would still be null here and the URLs would lose
    /// their host.
    /// </summary>
    public static string serverAddr= serverBaseAddr + "/VQScore010";
    public static string LoginURL  = serverBaseAddr + "/testing/loginget5th.php";
    public static string LoginURL2 = serverBaseAddr + "/VQScore/getdatetime.php";
    public static string LogoutURL = serverBaseAddr + "/testing/loginOnline.php";
    public static string getCertURL = serverBaseAddr + "/testing/getCertData.php";
    public static string saveCertURL = serverBaseAddr + "/testing/saveCertData.php";
    public static string getLastScoreURL = serverBaseAddr + "/testing/getLastScore.php";
    public static string SetUserAgreeURL = serverBaseAddr + "/testing/SetUserAgree.php";
    public static string SetAutoAuthURL = serverBaseAddr + "/testing/AutoAuth2019a.php";
    // ------------URL Server-------------------------------------------------------
    public static Color myBlue = new Color32(7,84,112,255);//定義暗藍色
    public static Color mycolor2 = new Color32(1,121,209,255);//定義暗藍色2
    public static Color mycolor3 = new Color32(2,2,2,255);//定義黑1
    public static Color mycolor4 = new Color32(82,82,82,255);//定義黑2
    public static Color mycolor5 = new Color32(163,54,0,255); // 橘紅(正式版提交)
    public static Color mycolor6 = new Color32(7,7,7,255);
    public static Color mycolor7 = new Color32(170,227,227,255); // 淡藍(非正式版)

    public static string WebStoreAddr="http://www.pcstore.com.tw/examplestore/";
    public static string WebVideoAddr="https://www.youtube.com/results?search_query=example+teacher";
    public static string ChatAddr="http://line.me/ti/p/EXAMPLE_LINE_ID";

    public static string SaveScoreURL=serverBaseAddr + "/VQScore/scoresave10.php"; 
    public static string saveRegURL = serverBaseAddr + "/testing/regsave.php";
    public static int LoginSuccessFlag = 0;
    public static string stringOfEmail="";
    public static string stringOfPwd="";
    public static string stringOfAutoLogin="";
    public static string atxt1="";
    public static string atxt2="";
    public static string atxt3="";
    public static int xmode=0;

   /// <summary>
   /// A coroutine, so it must be started with StartCoroutine; it waits for each request to finish
   /// before going on.
   /// </summary>
   public IEnumerator LoginOnline(string online){ // 通知Server已經Login or Logout
     WWWForm form = new WWWForm();
     form.AddField("email",stringOfEmail );
     form.AddField("online",online );
     form.AddField("chknum", checksum.ToString());
     form.AddField("usedDate",myServerDate );

     WWW www3 = new WWW(LogoutURL, form);

     yield return www3; // Wait until done connecting

     // A failure clears WantToLogut and sets the message, but the usage-count post below still
     // runs.
     if (www3.error != null) {
       WantToLogut=false;
       myMsg=StrTable[88];
      }
     www3.Dispose();
     // The flag is set to 1 afterwards whether the post succeeded or not, so later calls skip this
     // post until the flag is set back to 0.
     if(yusedQtyFlag==0){ // 回到GUI畫面,yusedQtyFlag恢復成0
       WWWForm form4 = new WWWForm();
       form4.AddField("xid", atxt1);
       form4.AddField("xQty", xusedQty);
       WWW www4 = new WWW(saveCertURL, form4);
       yield return www4; // Wait until done connecting
       if(www4.error != null) { myMsg=StrTable[88]; }
       www4.Dispose();
       yusedQtyFlag=1; 
     }
   }
 
     public static string myPermit_ID = ""; 

}
