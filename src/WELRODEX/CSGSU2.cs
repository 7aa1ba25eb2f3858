#pragma warning disable 1591,1573,219,168,162

namespace WELRODEX
{

	/// <summary>
	/// Internal, so only code in the same assembly reads these members, as CSGSU2.NAME, with no
	/// instance needed. Similar concepts reuse different numbers from group to group, so a value
	/// means something only together with its group. Many groups, most of the later ones
	/// especially, are listed alphabetically rather than by value, so find a free number by
	/// scanning the values, not by taking the last line of a group.
	/// </summary>
	internal class CSGSU2
	{
		//-------------------------------------
		// 级别值
		//-------------------------------------
		// 最大配置号
		public const int ACHV_MAX_CONF_ID = 3200; 
		//-------------------------------------
		// 活动类型
		//-------------------------------------
		// 条件类型min
		public const int ACTLIMIT_TYPE_MIN = 0; 
		// 完成活动
		public const int ACTLIMIT_FINISH_ACT = 1; 
		// 登录
		public const int ACTLIMIT_LOGIN = 5; 
		// 指定限时活动礼券
		public const int ACTLIMIT_CHARGE_TICKET = 2; 
		// 指定限时活动金币
		public const int ACTLIMIT_COST_GOLD = 3; 
		// 指定限时活动礼券
		public const int ACTLIMIT_COST_TICKET = 4; 
		// 爱心表情使用次数
		public const int ACTLIMIT_LOVE_EMO_TIMES = 6; 
		// 训练赛/人机
		public const int ACTLIMIT_BATTLE_TIMES = 7; 
		// 获胜次数
		public const int ACTLIMIT_BATTLE_WIN_TIMES = 8; 
		// 连胜次数
		public const int ACTLIMIT_BATTLE_CONTIWIN_TIMES = 9; 
		// 累积击杀中立生物次数（无论什么生物）
		public const int ACTLIMIT_KILL_NEUTRAL_MONSTER_TIMES = 10; 
		// 卡牌，生产指定卡牌数 或
		public const int ACTLIMIT_PROD_CARD_NUM_OR = 12; 
		// 卡牌，击杀指定卡牌数
		public const int ACTLIMIT_KILL_CARD_NUM = 13; 
		// 卡牌，击杀指定卡牌数 或
		public const int ACTLIMIT_KILL_CARD_NUM_OR = 14; 
		// 完成充值次数
		public const int ACTLIMIT_CHARGE_TIMES = 15; 
		// 指定数额钻石购买
		public const int ACTLIMIT_COST_DIAMOND = 16; 
		// 充值XXX获得，指定 商品ID 次数
		public const int ACTLIMIT_CHARGE_SPECIFY_GOODS = 17; 
		// 加入公会
		public const int ACTLIMIT_JOIN_GUILD = 18; 
		// 角色等级
		public const int ACTLIMIT_PLAYER_LEVEL = 19; 
		// 卡符特殊等级
		public const int ACTLIMIT_SPECIFY_RUNE_LEVEL = 20; 
		// 购买宝箱，指定宝箱ID 或
		public const int ACTLIMIT_BUY_AWARDBOX_OR = 21; 
		// 剧院对战
		public const int ACTLIMIT_THEATER_BATTLE = 22; 
		// 获得MVP次数
		public const int ACTLIMIT_GET_MVP_TIMES = 23; 
		// 摧毁任意防御塔总数
		public const int ACTLIMIT_DESTROY_TOWER = 24; 
		// 摧毁指定防御塔总数
		public const int ACTLIMIT_DESTROY_SPECIFY_TOWER = 25; 
		// 使用主动技指定ID 或
		public const int ACTLIMIT_USE_SKILL_OR = 26; 
		// 活动期间，登录奖励，第几天后，额外奖励
		public const int ACTLIMIT_LOGIN_WITH_SUBSCRIBE = 27; 
		// 队伍摧毁累计防御塔总数
		public const int ACTLIMIT_TEAM_DESTROY_TOWER = 28; 
		// 队伍累计击杀中立生物次数（无论什么生物）
		public const int ACTLIMIT_TEAM_KILL_NEUTRAL_TIMES = 30; 
		// 队伍杀伤任意单位数
		public const int ACTLIMIT_TEAM_KILL_UNIT = 29; 
		// 购买宝箱，指定宝箱ID
		public const int ACTLIMIT_BUY_AWARDBOX = 33; 
		// 击杀指定中立生物指定次数（回合结束判断）
		public const int ACTLIMIT_KILL_SPECIFY_NEUTRAL_TIMES = 31; 
		// 获得规定皮肤 或 （回合结束判断）
		public const int ACTLIMIT_GET_SPECIFY_SKIN_OR = 32; 
		// 指定数量钻石或礼券
		public const int ACTLIMIT_COST_DIAMOND_OR_TICKET = 34; 
		// 首次充值
		public const int ACTLIMIT_FIRST_PAY = 35; 
		// 优惠卡，单次消耗
		public const int ACTLIMIT_CARD_DISCOUNT = 36; 
		// 优惠宝箱，单次消耗
		public const int ACTLIMIT_AWARD_BOX_DISCOUNT = 37; 
		// 制作符文次数
		public const int ACTLIMIT_MAKE_RUNE_TIMES = 38; 
		// 条件类型max
		public const int ACTLIMIT_TYPE_MAX = 39; 
		//-------------------------------------
		// 活动参数类型
		//-------------------------------------
		// 条件类型min
		public const int ACTPARAM_TYPE_MIN = 0; 
		// 与好友一起
		public const int ACTPARAM_WITH_FRIEND = 1; 
		// 与公会成员一起
		public const int ACTPARAM_WITH_GUILD = 2; 
		// 携带卡牌（同时携带）
		public const int ACTPARAM_CARRY_CARD_AND = 3; 
		// 携带卡牌（分别携带）
		public const int ACTPARAM_CARRY_CARD_OR = 4; 
		// 生产卡牌（同时生产）
		public const int ACTPARAM_PROD_CARD_AND = 5; 
		// 生产卡牌（分别生产）
		public const int ACTPARAM_PROD_CARD_OR = 6; 
		// 携带卡皮(必须同时携带指定的卡牌皮肤)
		public const int ACTPARAM_CARRY_SKIN_AND = 7; 
		// 携带卡皮(携带指定的卡牌皮肤其中之一)
		public const int ACTPARAM_CARRY_SKIN_OR = 8; 
		// 携带技皮(必须同时携带指定的技能皮肤)
		public const int ACTPARAM_CARRY_SKILL_AND = 9; 
		// 携带技皮(携带指定的技能皮肤其中之一)
		public const int ACTPARAM_CARRY_SKILL_OR = 10; 
		// 携带种族参数
		public const int ACTPARAM_BATTLE_WITH_RACE = 11; 
		// 战斗在指定地图
		public const int ACTPARAM_BATTLE_IN_MAP = 12; 
		// 条件类型max
		public const int ACTPARAM_TYPE_MAX = 13; 
		//-------------------------------------
		// AI行为树类型
		//-------------------------------------
		// 顺序 
		public const int AIBT_SEQ = 0; 
		// 选择 
		public const int AIBT_SEL = 1; 
		// 条件
		public const int AIBT_COND = 2; 
		// 行动
		public const int AIBT_ACT = 3; 
		// 参数
		public const int AIBT_PAR = 4; 
		//-------------------------------------
		// 行为策略类型
		//-------------------------------------
		// 普通
		public const int AIPT_NORM = 0; 
		// 护甲 
		public const int AIPT_ARMOR = 1; 
		//-------------------------------------
		// 阵营类型
		//-------------------------------------
		// 双方(无阵营)
		public const int AI_CAMP_BOTH = 0; 
		// 我方
		public const int AI_CAMP_FIREND = 1; 
		// 敌方
		public const int AI_CAMP_ENEMY = 2; 
		//-------------------------------------
		// 聊天
		//-------------------------------------
		// 无任何表现
		public const int AI_CHAT_EXPRESS_DO_NOTHING = 0; 
		// 轻蔑的表情
		public const int AI_CHAT_EXPRESS_SUPERCILIOUS = 1; 
		// 大笑的表情
		public const int AI_CHAT_EXPRESS_LAUGH = 2; 
		// 又哭又笑的表情
		public const int AI_CHAT_EXPRESS_CRYANDLAUGH = 3; 
		// 恐怖的表情
		public const int AI_CHAT_EXPRESS_AWFUL = 4; 
		// 生气的表情
		public const int AI_CHAT_EXPRESS_ANGRY = 5; 
		// 爱心发射！想什么哪！
		public const int AI_CHAT_EXPRESS_LOVE = 6; 
		
		//-------------------------------------
		// AI聊天事件
		//-------------------------------------
		// AI聊天事件min
		public const int AI_CHAT_EVENTS_MIN = 0; 
		// 击杀内建的生物
		public const int AI_CHAT_EVENTS_KILLED_MONSTER = 1; 
		// 摧毁防御塔
		public const int AI_CHAT_EVENTS_DESTROYED_TOWER = 2; 
		// 释放技能前
		public const int AI_CHAT_EVENTS_BEFORE_CAST_SKILL = 3; 
		// 释放技能后
		public const int AI_CHAT_EVENTS_AFTER_CAST_SKILL = 4; 
		// AI聊天事件max
		public const int AI_CHAT_EVENTS_MAX = 5; 
		//-------------------------------------
		// 答案类型
		//-------------------------------------
		public const int ANSWER_TYPE_A = 1; 
		/// <summary>
		/// Answers are numbered 1 to 4 for A to D. Zero is left unnamed in this group, so a
		/// zero-initialized answer field matches none of the four. A letter index counted from 0
		/// becomes an answer type by adding one: index 2 gives ANSWER_TYPE_C (3).
		/// </summary>
		public const int ANSWER_TYPE_B = 2; 
		public const int ANSWER_TYPE_C = 3; 
		public const int ANSWER_TYPE_D = 4; 
		//-------------------------------------
		// 护甲类型
		//-------------------------------------
		// 轻甲
		public const int ARMT_LIGHT = 1; 
		// 重甲
		public const int ARMT_HEAVY = 2; 
		// 生物
		public const int ARMT_BIOLOGICAL = 4; 
		// 机械
		public const int ARMT_MECHANICAL = 8; 
		// 机器人
		public const int ARMT_ROBOTIC = 16; 
		// 魔法
		public const int ARMT_PSIONIC = 32; 
		// 巨型（泰坦）
		public const int ARMT_GIANT = 64; 
		// 建筑
		public const int ARMT_BUILDING = 128; 
		// 英雄
		public const int ARMT_HEROIC = 256; 
		// 召唤物
		public const int ARMT_SUMMONED = 512; 
		// 无
		public const int ARMT_NONE = 0; 
		// 最大
		public const int ARMT_MAX = 1024; 
		
		//-------------------------------------
		// 属性最大属性个数 
		//-------------------------------------
		public const int ATTR_MAX_PROP_NUM = 64; 
		
		//-------------------------------------
		// 自动执行类型
		//-------------------------------------
		public const int AUTO_EXEC_TYPE_NONE = 0; 
		/// <summary>
		/// Value 1 is not named in this group, so the codes step from AUTO_EXEC_TYPE_NONE (0)
		/// straight to 2. A range check that assumes consecutive values from 1 would let 1 through
		/// as if it were valid.
		/// </summary>
		public const int AUTO_EXEC_TYPE_BUILDING_CREATE = 2; 
		/// <summary>
		/// This is the highest code in the group, and no MAX name bounds it. A new type has to take
		/// 4, or the unused 1, chosen by hand.
		/// </summary>
		public const int AUTO_EXEC_TYPE_BUILDING_UPGRADE = 3; 
		//-------------------------------------
		// 奖励类型 
		//-------------------------------------
		// 金币
		public const int AWARD_TYPE_GOLD = 1; 
		// 钻石 
		public const int AWARD_TYPE_DIAMOND = 2; 
		// 礼券
		public const int AWARD_TYPE_TICKET = 3; 
		// 道具
		public const int AWARD_TYPE_ITEM = 4; 
		//-------------------
		// 消息类型
		//-------------------
		// 无类型
		public const int AWOL_MSG_TYPE_NONE = 0; 
		// 私人邮件
		public const int AWOL_MSG_TYPE_PLAYER_MAIL = 1; 
		// 聊天信息
		public const int AWOL_MSG_TYPE_PLAYER_CHAT = 2; 
		// 好友通知
		public const int AWOL_MSG_TYPE_PLAYER_NOTIFY = 3; 
		// 好友请求
		public const int AWOL_MSG_TYPE_PLAYER_COMMAND = 4; 
		// 系统邮件
		public const int AWOL_MSG_TYPE_SERVER_MAIL = 5; 
		
		//-------------------------------------
		// 战场对战类型
		//-------------------------------------
		// 1v1
		public const int BATTLE_1V1 = 1; 
		// 2v2
		public const int BATTLE_2V2 = 2; 
		// 3v3
		public const int BATTLE_3V3 = 3; 
		// 观战（其实还是3v3）没这个就区分不了了
		public const int BATTLE_SHOWCASE = 4; 

		
		//-------------------------------------
		// 战场消息广播类型
		//-------------------------------------
		// 本战场所有人
		public const int BATTLE_MSG_RECV_TYPE_ALL = 0; 
		// 指定角色编号
		public const int BATTLE_MSG_RECV_TYPE_TARGET_ROLEID = 1; 
		// 指定队伍编号
		public const int BATTLE_MSG_RECV_TYPE_TARGET_TEAM = 2; 

		
		//-------------------------------------
		// 阵营类型
		//-------------------------------------
		// 默认
		public const int BATTLE_TEAM_TYPE_ALL = 0; 
		// 左队
		public const int BATTLE_TEAM_TYPE_LEFT = 1; 
		// 右队
		public const int BATTLE_TEAM_TYPE_RIGHT = 2; 
		// 观察
		public const int BATTLE_TEAM_TYPE_OB = 3; 
		
		//-------------------------------------
		// 放置类型
		//-------------------------------------
		// 释放聚集技能
		public const int BHT_RELEASE_GATHER_SKILL = 1; 
		// 建造地图列表
		public const int BHT_PUT_DIAG = 2; 
		// 放置建筑
		public const int BHT_PUT_BUILDING = 3; 
		// 放置实例（传送点）
		public const int BHT_PUT_INSTANCE = 4; 
		// 放置笼子 
		public const int BHT_PUT_CAGE = 5; 
		// 采集资源 
		public const int BHT_PUT_GATHER = 6; 
		// 放置传送点 
		public const int BHT_PUT_TRASFER = 7; 

		//-------------------------------------
		// 蓝图类型
		//-------------------------------------
		// 蓝图类型min
		public const int BLUE_PRINT_TYPE_MIN = 0; 
		// 物品
		public const int BLUE_PRINT_TYPE_ITEM = 1; 
		// 技能
		public const int BLUE_PRINT_TYPE_SKILL = 2; 
		// 建筑
		public const int BLUE_PRINT_TYPE_BUILDING = 3; 

		//-------------------------------------
		// 战场事件类型
		//-------------------------------------
		// 对首个目标使用技能
		public const int BMC_TARGET_TYPE = 1; 
		// 目标拥有Buff
		public const int BMC_TARGET_HAS_BUFF = 2; 
		// 目标价格等级
		public const int BMC_TARGET_PRICE_LEVEL = 3; 
		// 目标护甲类型
		public const int BMC_TARGET_ARMOR_TYPE = 4; 
		// 符文地图技能栈不为空
		public const int BMC_RUNE_MAP_SKILL = 5; 
		// 敌方指挥官影响了技能威力(技能+主动技能)
		public const int BMC_ENEMY_COMMANDER_SKILL = 6; 
		// 目标英雄血量百分比
		public const int BMC_TARGET_HP_RATE = 7; 
		// 目标种族
		public const int BMC_TARGET_RACE = 8; 
		// 是宠物
		public const int BMC_IS_PET = 9; 
		// min
		public const int BMC_NO_COND = 0; 
	
		//-------------------------------------
		// 兵工厂部队类型
		//-------------------------------------
		// 小体型
		public const int BMUT_SMALL_UNIT = 1; 
		// 中体型
		public const int BMUT_MID_UNIT = 2; 
		// 大体型
		public const int BMUT_BIG_UNIT = 3; 
		// 巨型
		public const int BMUT_HUGE_UNIT = 4; 
		// 福利金币生物
		public const int BMUT_NPC_UNIT = 5; 
		// 采集生物
		public const int BMUT_GATHER_UNIT = 6; 
		
		//-------------------------------------
		// 信息简报类型
		//-------------------------------------
		// 不显示简报
		public const int BRIEF_ACTOR_NONE = 0; 
		// 玩家
		public const int BRIEF_ACTOR_PLAYER = 1; 
		// 公会
		public const int BRIEF_ACTOR_GUILD = 2; 
		// 状态
		public const int BRIEF_MSG_STATE = 1; 
		// 简要说明
		public const int BRIEF_MSG_BRIEF = 2; 
		// 详细描述
		public const int BRIEF_MSG_DETAIL = 3; 
		
		//-------------------------------------
		// Buff显示类型
		//-------------------------------------
		// 正常效果
		public const int BUFFDISP_TYPE_NORMAL = 0; 
		// 基础，覆盖到模型上
		public const int BUFFDISP_TYPE_BASE = 1; 
		// UnitBuffDisplayer上
		public const int BUFFDISP_TYPE_UNIT_EFFECT = 2; 
		// Buff施放着出发线
		public const int BUFFDISP_TYPE_CASTER_LINE = 3; 
		//-------------------------------------
		// Buff目标类型
		//-------------------------------------
		// 根施法者
		public const int BUFFTB_ROOTCASTER = 0; 
		// Caster（Buff）
		public const int BUFFTB_CASTER = 1; 
		// Owner（Buff）
		public const int BUFFTB_OWNER = 2; 
		// 根施法者的目标
		public const int BUFFTB_ROOT_CASTER_TARGET = 3; 
		
		//-------------------------------------
		// BUFF触发类型
		//-------------------------------------
		// 增加
		public const int BUFF_TRIGGER_ADD = 0; 
		// 计时器到时
		public const int BUFF_TRIGGER_TIMER = 1; 
		// 移除
		public const int BUFF_TRIGGER_REMOVE = 2; 
		// 释放者死亡
		public const int BUFF_TRIGGER_CASTER_DEAD = 3; 
		// 单元死亡 
		public const int BUFF_TRIGGER_DEAD_REMOVE = 4; 
		
		//-------------------------------------
		// 建筑配置常量
		//-------------------------------------
		// 地图区域坐标最大长度
		public const int BUILDING_TERRAIN_MAX_LENGTH = 60; 
		// 地图区域坐标最大宽度
		public const int BUILDING_TERRAIN_MAX_WIDTH = 40; 
		// 建筑的旋转
		public const int BUILDING_ROTATION_NONE = 0; 
		/// <summary>
		/// Rotations count quarter turns, so the value times 90 gives the degrees in the name: 1 →
		/// 90, 2 → 180, 3 → 270, and BUILDING_ROTATION_NONE (0) → 0. Because the four values are
		/// exactly 0 to 3, (r + 1) % 4 steps to the next entry and wraps 3 back to 0.
		/// </summary>
		public const int BUILDING_ROTATION_90 = 1; 
		public const int BUILDING_ROTATION_180 = 2; 
		public const int BUILDING_ROTATION_270 = 3; 
		// 建筑的类型
		public const int BUILDING_TYPE_NONE = 0; 
		// 难民营
		public const int BUILDING_TYPE_REFUGE = 1; 
		// 笼子
		public const int BUILDING_TYPE_CAGE = 2; 
		// 长椅
		public const int BUILDING_TYPE_BENCH = 3; 
		// DNA
		public const int BUILDING_TYPE_DNA = 4; 
		// 符文
		public const int BUILDING_TYPE_RUNE = 5; 
		// 墙壁
		public const int BUILDING_TYPE_WALL = 6; 
		// 装饰性建筑
		public const int BUILDING_TYPE_DECOR = 7; 
		// 经验笼子
		public const int BUILDING_TYPE_XP_CAGE = 8; 
		// 技能笼子
		public const int BUILDING_TYPE_SKILL_CAGE = 9; 
		// 水晶采集器
		public const int BUILDING_TYPE_CRYSTAL_COLL = 10; 
		// 篝火
		public const int BUILDING_TYPE_BONFIRE = 11; 
		// 最大升级开销
		public const int BUILDING_MAX_UPGRADE_COST_NUM = 5; 
		
		// 挂机建筑
		public const int BUILDING_HANG_FACT_NONE = 0; 
		// 容量
		public const int BUILDING_HANG_FACT_CAP = 1; 
		// 已经生成的个数 
		public const int BUILDING_HANG_FACT_ELE_NUM = 6; 
		// 强转等级
		public const int BUILDING_HANG_FACT_BUILD_LV = 4; 
		// 宠物基础经验
		public const int BUILDING_HANG_FACT_PET_LV = 5; 
		// 升星时间间隔增加（比例）= -(原始时间间隔/升星时间间隔) * N %
		public const int BUILDING_HANG_FACT_STAR_ADD = 3; 
		// 初始时间
		public const int BUILDING_HANG_FACT_INIT_PERIOD = 7; 
		// 初始星星时间间隔
		public const int BUILDING_HANG_FACT_INIT_STAR_PERIOD = 2; 
		// 初始生成数量
		public const int BUILDING_HANG_FACT_INIT_GEN_NUM = 8; 

		// 动态生成的建筑UUID从1000开始（例子：传送的时候生成出来一个传送点）
		public const int BUILDING_DYN_POS_ID_BEGIN = 1000; 
		
		//-----------------------------------
		// 职业编号
		//-----------------------------------
		// 一级
		public const int CARD_CLASS_A = 1; 
		// 二级
		public const int CARD_CLASS_B = 2; 
		// 三级
		public const int CARD_CLASS_C = 3; 
		// 四级
		public const int CARD_CLASS_D = 4; 
		// 五级
		public const int CARD_CLASS_E = 5; 
		// 六级
		public const int CARD_CLASS_F = 6; 
		// 最大职业编号
		public const int CARD_CLASS_MAX = 7; 
		// 最小职业编号
		public const int CARD_CLASS_MIN = 0; 
		
		//-----------------------------------
		// 竞技场模式类型
		//-----------------------------------
		// 工作日模式
		public const int CHAMP_MODE_WORKDAY = 1; 
		// 周末模式
		public const int CHAMP_MODE_WEEKEND = 2; 
		//-----------------------------------
		// 决斗场类型
		//-----------------------------------
		// 3V3 金币
		public const int CHAMP_TYPE_3V3_GOLD = 1; 
		// 混战
		public const int CHAMP_TYPE_MIX_BATTLE = 2; 
		// 最大决斗场类型
		public const int CHAMP_TYPE_MAX = 3; 
		// 最小决斗场类型
		public const int CHAMP_TYPE_MIN = 0; 
 
		//-----------------------------------
		// 频道组
		//-----------------------------------
		// 所有频道
		public const int CHANNEL_GROUP_ALL = 0; 
		// steam
		public const int CHANNEL_GROUP_STEAM = 1; 
		// steam大陆服
		public const int CHANNEL_GROUP_STEAM_CHN = 2; 
		// steam国际服
		public const int CHANNEL_GROUP_STEAM_ABROAD = 3; 
		
		// hero全部
		public const int CHANNEL_GROUP_HERO_ALL = 1001; 
		// hero iOS
		public const int CHANNEL_GROUP_HERO_IOS = 1002; 
		// hero iOS大陆服
		public const int CHANNEL_GROUP_HERO_IOS_CHN = 1003; 
		// hero iOS国际服
		public const int CHANNEL_GROUP_HERO_IOS_ABROAD = 1004; 
		// hero大陆服
		public const int CHANNEL_GROUP_HERO_CHN = 1005; 
		// hero国际服
		public const int CHANNEL_GROUP_HERO_ABROAD = 1006; 
		// hero安卓大陆服
		public const int CHANNEL_GROUP_HERO_ANDROID_CHN = 1007; 
			
		//-----------------------------------
		// 指挥官技能类型
		//-----------------------------------
		// 普通指挥官技能（3选1）
		public const int COMMANDER_SKILL_TYPE_NORMAL = 0; 
		// 种族指挥官技能（2选1）
		public const int COMMANDER_SKILL_TYPE_RACE = 1; 
		// 皮肤指挥官技能（1选1）
		public const int COMMANDER_SKILL_TYPE_SKIN = 2; 
		
		//-----------------------------------
		// 指挥官技能选中点类型
		//-----------------------------------
		// 指挥官技能选中点类型 min
		public const int COMST_MIN = 0; 
		/// <summary>
		/// The usable selection point types are 1 to 7, strictly between COMST_MIN (0) and
		/// COMST_MAX (8). The test v &gt; COMST_MIN &amp;&amp; v &lt; COMST_MAX accepts exactly
		/// these seven. A new type would take 8, and the max would then move to 9.
		/// </summary>
		public const int COMST_ADD_BUFF = 1; 
		public const int COMST_CLIENT_POINT = 2; 
		/// <summary>
		/// The single, twice and thrice client point variants are 2, 3 and 4. The count in the name
		/// is therefore the value minus one: TWICE (3) − 1 = 2 points.
		/// </summary>
		public const int COMST_TWICE_CLIENT_POINT = 3; 
		public const int COMST_THRICE_CLIENT_POINT = 4; 
		public const int COMST_SPECIAL_LINE = 5; 
		/// <summary>
		/// The EXTRA and TOWER client point variants sit at 6 and 7, after SPECIAL_LINE rather than
		/// next to CLIENT_POINT. As a result the point-based types do not form one contiguous
		/// block.
		/// </summary>
		public const int COMST_CLIENT_POINT_EXTRA = 6; 
		public const int COMST_CLIENT_POINT_TOWER = 7; 
		// 指挥官技能选中点类型 max
		public const int COMST_MAX = 8; 
 
		//-----------------------------------
		// 指挥官技能操作类型
		//-----------------------------------
		// 简单点击 min
		public const int COMSOT_SIMPLE_CLICK = 0; 
		/// <summary>
		/// Operation types run from 0 to 9, with COMSOT_SIMPLE_CLICK as the 0 entry and COMSOT_MAX
		/// (10) as the exclusive bound. Unlike the COMST group there is no separate MIN name. That
		/// makes 0 a real operation, and a zero-initialized field selects a simple click.
		/// </summary>
		public const int COMSOT_SELECT_ROUND = 1; 
		public const int COMSOT_SELECT_LINE = 2; 
		public const int COMSOT_RALLY_LINE = 3; 
		public const int COMSOT_CLICK_CANCLE = 4; 
		public const int COMSOT_CLICK_CONFIRM = 5; 
		public const int COMSOT_LINE_ROUND = 6; 
		/// <summary>
		/// The twice-operated round selection (7), the aimed round selection (8) and the
		/// twice-operated simple click (9) come after all the basic kinds. A base kind and its
		/// variant are therefore not adjacent: SELECT_ROUND is 1 but SELECT_ROUND_TWICE_OP is 7.
		/// </summary>
		public const int COMSOT_SELECT_ROUND_TWICE_OP = 7; 
		public const int COMSOT_SELECT_ROUND_AIM = 8; 
		// 简单点击
		public const int COMSOT_SIMPLE_CLICK_TWICE_OP = 9; 
		// 指挥官技能操作类型 max
		public const int COMSOT_MAX = 10; 
		
		//-----------------------------------
		// 消耗类型
		//-----------------------------------
		// 空
		public const int CONSUME_TYPE_NONE = 0; 
		// 辅属技
		public const int CONSUME_TYPE_SUPS = 1; 
		// 支援类技能
		public const int CONSUME_TYPE_AIDS = 2; 
		// 弹药类技能
		public const int CONSUME_TYPE_BULLET = 3; 
		// 助威技能
		public const int CONSUME_TYPE_EMOTION = 4; 


		
		//===================
		// 图像清晰度
		//===================
		// 高等
		public const int CREDIT_MODE_HIG = 3; 
		// 普通
		public const int CREDIT_MODE_NORMAL = 1; 
		// 低等
		public const int CREDIT_MODE_LOW = 2; 
		
		//-------------------------------------
		// CS应用客户戶端类型
		//-------------------------------------
		// 战上VS
		public const int CSAPI_CLIENT_MODE_CS = 1; 
		// 单机
		public const int CSAPI_CLIENT_MODE_SINGLE = 2; 
		// 回放
		public const int CSAPI_CLIENT_MODE_REPLAY = 3; 
		// 展示
		public const int CSAPI_CLIENT_MODE_SHOWCASE = 4; 
		// 自动化测试
		public const int CSAPI_CLIENT_MODE_AUTOTEST = 5; 
		// 自定义关卡
		public const int CSAPI_CLIENT_MODE_CUSTOM = 6; 

		//----------------------
		// 属性类
		//----------------------
		public const int CSATTR_NONE = 0; 
		/// <summary>
		/// Combat attribute ids start at 1 for current HP, and CSATTR_NONE (0) selects nothing.
		/// Current values (HP 1, MP 2, SD 3) and their caps (HP_MAX 4, MP_MAX 5, SD_MAX 6) have
		/// separate ids, so each cap is the current id plus 3: HP 1 → HP_MAX 4.
		/// </summary>
		public const int CSATTR_HP = 1; 
		public const int CSATTR_MP = 2; 
		public const int CSATTR_SD = 3; 
		/// <summary>
		/// Every id from HP_MAX (4) through BLOCK_RADIUS (37) has a _MUL at id + 100 and a _BASE at
		/// id + 200, defined further down. The current values HP, MP and SD (1–3) and the ids 38 to
		/// 41 have no such companions. Renumbering any id in 4–37 therefore moves its two derived
		/// ids with it.
		/// </summary>
		public const int CSATTR_HP_MAX = 4; 
		public const int CSATTR_MP_MAX = 5; 
		public const int CSATTR_SD_MAX = 6; 
		/// <summary>
		/// The plain ids from ATK (7) through SKILL_MOVE_DURATION (41) are consecutive. Ids 42 to
		/// 49 have no name anywhere in the attribute list. Every plain id stays below 100, which
		/// keeps the + 100 and + 200 derived ids from colliding with a plain one.
		/// </summary>
		public const int CSATTR_ATK = 7; 
		public const int CSATTR_DEF = 8; 
		public const int CSATTR_SD_DEF = 9; 
		public const int CSATTR_MSPD = 10; 
		public const int CSATTR_ACC = 11; 
		public const int CSATTR_ASPD = 12; 
		public const int CSATTR_CRI = 13; 
		public const int CSATTR_CRI_DEF = 14; 
		public const int CSATTR_HP_RECOVER = 15; 
		public const int CSATTR_MP_RECOVER = 16; 
		public const int CSATTR_SD_RECOVER = 17; 
		/// <summary>
		/// VAMP_LVL (18) is followed by DEF_P (19) and the resist and magic ids. All of them get
		/// derived _BASE and _MUL entries below, computed from these numbers, so a change here
		/// moves two more values.
		/// </summary>
		public const int CSATTR_VAMP_LVL = 18; 
		public const int CSATTR_DEF_P = 19; 
		public const int CSATTR_ATK_RESIST = 20; 
		public const int CSATTR_MATK = 21; 
		public const int CSATTR_MDEF = 22; 
		public const int CSATTR_SD_MDEF = 23; 
		public const int CSATTR_MDEF_P = 24; 
		public const int CSATTR_MCRI = 25; 
		public const int CSATTR_MATK_RESIST = 26; 
		public const int CSATTR_DODGE = 27; 
		public const int CSATTR_HIT = 28; 
		public const int CSATTR_MHIT = 29; 
		public const int CSATTR_DMG_ADD = 30; 
		public const int CSATTR_DMG_RESIST = 31; 
		public const int CSATTR_COOLDOWN_SPD = 32; 
		public const int CSATTR_MDPH = 33; 
		public const int CSATTR_MELEE_RESIST = 34; 
		public const int CSATTR_RANGE_RESIST = 35; 
		public const int CSATTR_SD_MDPH = 36; 
		/// <summary>
		/// BLOCK_RADIUS is the last id with derived companions. Its MUL is 137 and its BASE 237, so
		/// the generic derived ranges are 104–137 and 204–237.
		/// </summary>
		public const int CSATTR_BLOCK_RADIUS = 37; 
		/// <summary>
		/// VISION_RANGE through SKILL_MOVE_DURATION (38–41) have no _BASE or _MUL entries. Looking
		/// up id + 100 for one of them, for example 138, lands on a number with no name.
		/// </summary>
		public const int CSATTR_VISION_RANGE = 38; 
		public const int CSATTR_LONG_SKILL_RANGE_ADD = 39; 
		public const int CSATTR_RADIUS = 40; 
		public const int CSATTR_SKILL_MOVE_DURATION = 41; 
		/// <summary>
		/// Despite the _MUL suffix, these two are plain ids 50 and 51, not id + 100 values. They
		/// sit in the gap just before the non-combat ids, which start at 52.
		/// </summary>
		public const int CSATTR_HIT_PHYSIC_MUL = 50; 
		public const int CSATTR_HIT_MAGIC_MUL = 51; 
		/// <summary>
		/// Derived ids are the plain id + 200 for _BASE and + 100 for _MUL. Worked example: ACC is
		/// 11, so ACC_BASE is 211 and ACC_MUL is 111. Because these are written as expressions,
		/// they follow automatically when the plain id changes.
		/// </summary>
		public const int CSATTR_ACC_BASE = (CSATTR_ACC + 200); 
		public const int CSATTR_ACC_MUL = (CSATTR_ACC + 100); 
		public const int CSATTR_ASPD_BASE = (CSATTR_ASPD + 200); 
		public const int CSATTR_ASPD_MUL = (CSATTR_ASPD + 100); 
		/// <summary>
		/// ASPD_MUL2 is a fixed 240, not an offset of ASPD (12). It is the highest attribute id and
		/// sits just below CSATTR_MAX (241).
		/// </summary>
		public const int CSATTR_ASPD_MUL2 = 240; 
		/// <summary>
		/// ATK (7) gives ATK_BASE 207 and ATK_MUL 107. The rest of the list repeats this pair for
		/// each id up to BLOCK_RADIUS, with BASE declared before MUL in most pairs.
		/// </summary>
		public const int CSATTR_ATK_BASE = (CSATTR_ATK + 200); 
		public const int CSATTR_ATK_MUL = (CSATTR_ATK + 100); 
		public const int CSATTR_CRI_BASE = (CSATTR_CRI + 200); 
		public const int CSATTR_CRI_DEF_BASE = (CSATTR_CRI_DEF + 200); 
		public const int CSATTR_CRI_DEF_MUL = (CSATTR_CRI_DEF + 100); 
		public const int CSATTR_CRI_MUL = (CSATTR_CRI + 100); 
		public const int CSATTR_DEF_BASE = (CSATTR_DEF + 200); 
		public const int CSATTR_DEF_MUL = (CSATTR_DEF + 100); 
		public const int CSATTR_HP_MAX_BASE = (CSATTR_HP_MAX + 200); 
		public const int CSATTR_HP_MAX_MUL = (CSATTR_HP_MAX + 100); 
		public const int CSATTR_HP_RECOVER_BASE = (CSATTR_HP_RECOVER + 200); 
		public const int CSATTR_HP_RECOVER_MUL = (CSATTR_HP_RECOVER + 100); 
		public const int CSATTR_MP_MAX_BASE = (CSATTR_MP_MAX + 200); 
		public const int CSATTR_MP_MAX_MUL = (CSATTR_MP_MAX + 100); 
		public const int CSATTR_MP_RECOVER_BASE = (CSATTR_MP_RECOVER + 200); 
		public const int CSATTR_MP_RECOVER_MUL = (CSATTR_MP_RECOVER + 100); 
		public const int CSATTR_MSPD_BASE = (CSATTR_MSPD + 200); 
		public const int CSATTR_MSPD_MUL = (CSATTR_MSPD + 100); 
		public const int CSATTR_SD_DEF_BASE = (CSATTR_SD_DEF + 200); 
		public const int CSATTR_SD_DEF_MUL = (CSATTR_SD_DEF + 100); 
		public const int CSATTR_SD_MAX_BASE = (CSATTR_SD_MAX + 200); 
		public const int CSATTR_SD_MAX_MUL = (CSATTR_SD_MAX + 100); 
		public const int CSATTR_SD_RECOVER_BASE = (CSATTR_SD_RECOVER + 200); 
		public const int CSATTR_SD_RECOVER_MUL = (CSATTR_SD_RECOVER + 100); 
		public const int CSATTR_DEF_P_BASE = (CSATTR_DEF_P + 200); 
		public const int CSATTR_DEF_P_MUL = (CSATTR_DEF_P + 100); 
		public const int CSATTR_VAMP_LVL_BASE = (CSATTR_VAMP_LVL + 200); 
		public const int CSATTR_VAMP_LVL_MUL = (CSATTR_VAMP_LVL + 100); 
		public const int CSATTR_ATK_RESIST_BASE = (CSATTR_ATK_RESIST + 200); 
		public const int CSATTR_ATK_RESIST_MUL = (CSATTR_ATK_RESIST + 100); 
		public const int CSATTR_MATK_BASE = (CSATTR_MATK + 200); 
		public const int CSATTR_MATK_MUL = (CSATTR_MATK + 100); 
		public const int CSATTR_MDEF_BASE = (CSATTR_MDEF + 200); 
		public const int CSATTR_MDEF_MUL = (CSATTR_MDEF + 100); 
		public const int CSATTR_SD_MDEF_BASE = (CSATTR_SD_MDEF + 200); 
		public const int CSATTR_SD_MDEF_MUL = (CSATTR_SD_MDEF + 100); 
		public const int CSATTR_MDEF_P_BASE = (CSATTR_MDEF_P + 200); 
		public const int CSATTR_MDEF_P_MUL = (CSATTR_MDEF_P + 100); 
		public const int CSATTR_MCRI_BASE = (CSATTR_MCRI + 200); 
		public const int CSATTR_MCRI_MUL = (CSATTR_MCRI + 100); 
		public const int CSATTR_MATK_RESIST_BASE = (CSATTR_MATK_RESIST + 200); 
		public const int CSATTR_MATK_RESIST_MUL = (CSATTR_MATK_RESIST + 100); 
		public const int CSATTR_DODGE_BASE = (CSATTR_DODGE + 200); 
		public const int CSATTR_DODGE_MUL = (CSATTR_DODGE + 100); 
		public const int CSATTR_HIT_BASE = (CSATTR_HIT + 200); 
		public const int CSATTR_HIT_MUL = (CSATTR_HIT + 100); 
		public const int CSATTR_MHIT_BASE = (CSATTR_MHIT + 200); 
		public const int CSATTR_MHIT_MUL = (CSATTR_MHIT + 100); 
		public const int CSATTR_DMG_ADD_BASE = (CSATTR_DMG_ADD + 200); 
		public const int CSATTR_DMG_ADD_MUL = (CSATTR_DMG_ADD + 100); 
		public const int CSATTR_DMG_RESIST_BASE = (CSATTR_DMG_RESIST + 200); 
		public const int CSATTR_DMG_RESIST_MUL = (CSATTR_DMG_RESIST + 100); 
		public const int CSATTR_COOLDOWN_SPD_BASE = (CSATTR_COOLDOWN_SPD + 200); 
		public const int CSATTR_COOLDOWN_SPD_MUL = (CSATTR_COOLDOWN_SPD + 100); 
		public const int CSATTR_MDPH_BASE = (CSATTR_MDPH + 200); 
		public const int CSATTR_MDPH_MUL = (CSATTR_MDPH + 100); 
		public const int CSATTR_MELEE_RESIST_BASE = (CSATTR_MELEE_RESIST + 200); 
		public const int CSATTR_MELEE_RESIST_MUL = (CSATTR_MELEE_RESIST + 100); 
		public const int CSATTR_RANGE_RESIST_BASE = (CSATTR_RANGE_RESIST + 200); 
		public const int CSATTR_RANGE_RESIST_MUL = (CSATTR_RANGE_RESIST + 100); 
		public const int CSATTR_SD_MDPH_BASE = (CSATTR_SD_MDPH + 200); 
		public const int CSATTR_SD_MDPH_MUL = (CSATTR_SD_MDPH + 100); 
		public const int CSATTR_BLOCK_RADIUS_BASE = (CSATTR_BLOCK_RADIUS + 200); 
		public const int CSATTR_BLOCK_RADIUS_MUL = (CSATTR_BLOCK_RADIUS + 100); 
		/// <summary>
		/// ANTI_DAMAGE's plain id is 74, inside the 52–91 block used by the non-combat ids. Its MUL
		/// follows the + 100 rule and comes to 174. Its BASE, however, is the fixed 238 rather than
		/// 274, which keeps it below CSATTR_MAX.
		/// </summary>
		public const int CSATTR_ANTI_DAMAGE = 74; 
		public const int CSATTR_ANTI_DAMAGE_BASE = 238; 
		public const int CSATTR_ANTI_DAMAGE_MUL = (CSATTR_ANTI_DAMAGE + 100); 
		/// <summary>
		/// The no-shield variant repeats that layout. Its plain id is 79, its MUL is 179 by the +
		/// 100 rule, and its BASE is fixed at 239, between ANTI_DAMAGE_BASE (238) and ASPD_MUL2
		/// (240).
		/// </summary>
		public const int CSATTR_ANTI_DAMAGE_NO_SHEILD = 79; 
		public const int CSATTR_ANTI_DAMAGE_NO_SHEILD_BASE = 239; 
		public const int CSATTR_ANTI_DAMAGE_NO_SHEILD_MUL = (CSATTR_ANTI_DAMAGE_NO_SHEILD + 100); 
		/// <summary>
		/// This is one past the largest id (240). An array sized CSATTR_MAX covers every attribute
		/// id, plain or derived, from 0 to 240. An id of 241 or above would need this value raised.
		/// </summary>
		public const int CSATTR_MAX = 241; 

		//----------------------
		// 非战斗属性
		//----------------------
		public const int CSATTR_FORWARD_DIR = 56; 
		/// <summary>
		/// Non-combat ids occupy 52 to 91 and are listed out of numeric order. Together with
		/// CSATTR_ANTI_DAMAGE (74) and CSATTR_ANTI_DAMAGE_NO_SHEILD (79), they fill every number in
		/// that range exactly once, so a new attribute cannot take a number there without a clash.
		/// Free numbers include 42–49 and 92–103.
		/// </summary>
		public const int CSATTR_TEAM_IDX = 52; 
		public const int CSATTR_SKILL_RANGE = 53; 
		/// <summary>
		/// The two elapsed-time ids (54 and 55) separate being attacked by anything from being
		/// attacked by a unit. CSATTR_TIME_SINCE_LAST_ATTACK (62) is a different id again.
		/// </summary>
		public const int CSATTR_TIME_SINCE_LAST_BE_ATTACK = 54; 
		public const int CSATTR_TIME_SINCE_LAST_BE_ATTACK_BY_UNIT = 55; 
		public const int CSATTR_LAST_BE_ATTACK_SKILL = 57; 
		public const int CSATTR_ALIVE_TIME = 59; 
		public const int CSATTR_TMP_ATTR = 58; 
		public const int CSATTR_LAST_ATTACKER_PLAYER_BY_UNIT = 60; 
		public const int CSATTR_TAUNT_LIMIT = 61; 
		public const int CSATTR_TIME_SINCE_LAST_ATTACK = 62; 
		/// <summary>
		/// The stored-mine trio is not contiguous. STORE_MINE is 63, STORE_MINE_MAX 65 and
		/// STORE_MINE_PERCENTAGE 66, with LAST_CAST_SKILL_POSITION taking 64 between them.
		/// </summary>
		public const int CSATTR_STORE_MINE = 63; 
		public const int CSATTR_STORE_MINE_MAX = 65; 
		public const int CSATTR_STORE_MINE_PERCENTAGE = 66; 
		public const int CSATTR_LAST_CAST_SKILL_POSITION = 64; 
		public const int CSATTR_HP_ABSORB_MUL = 68; 
		public const int CSATTR_CURE_ADD_MUL = 67; 
		public const int CSATTR_EVIL_ENERGY = 73; 
		public const int CSATTR_LEVEL = 69; 
		public const int CSATTR_DEAD_STATUS = 70; 
		public const int CSATTR_LAST_ATTACKER_RES_ID = 71; 
		/// <summary>
		/// MINE_GIVEN is attribute 82, while SKILLEFFECT_MINE_GIVEN is skill effect 73. A shared
		/// name does not mean a shared number across groups.
		/// </summary>
		public const int CSATTR_MINE_GIVEN = 82; 
		public const int CSATTR_MOVE_BLOCK_TYPE = 75; 
		public const int CSATTR_TARGET_TYPE = 76; 
		public const int CSATTR_AI_TARGET_FILTER = 77; 
		public const int CSATTR_LIFE_TIME = 78; 
		public const int CSATTR_COST = 72; 
		public const int CSATTR_OWN_PLAYER_IDX = 83; 
		public const int CSATTR_RANGE_TYPE = 84; 
		public const int CSATTR_WEAPON_ID = 85; 
		/// <summary>
		/// The hatred pair takes the two highest non-combat ids, 90 and 91. The next unnamed
		/// attribute id is 92.
		/// </summary>
		public const int CSATTR_CURRENT_HATRID = 90; 
		public const int CSATTR_CURRENT_HATRID_DEC = 91; 
		/// <summary>
		/// The ground range (81) sits one above the air range (80), the reverse of the listing
		/// order. Both are separate from CSATTR_SKILL_RANGE (53).
		/// </summary>
		public const int CSATTR_SKILL_RANGE_GROUND = 81; 
		public const int CSATTR_SKILL_RANGE_AIR = 80; 
		public const int CSATTR_HURT_INC = 86; 
		public const int CSATTR_HURT_DEC = 87; 
		public const int CSATTR_CUR_HERO_SKILL_IDX = 88; 
		public const int CSATTR_MOVE_TO_TARGET_NETID = 89; 

		
		//-------------------------------------
		// CS系统行为ID
		//-------------------------------------
		//空
		public const int CSBRID_NONE = 0; 
		
		//英雄施放大招
		public const int CSBRID_CAST_HERO_SKILL = 6; 
		
		//-------------------------------
		// 本地命令
		//-------------------------------
		//连接状态复位
		public const int CSBRID_CONNECT_INFO_REFRESH = 10; 
		//GM命令
		public const int CSBRID_GM_CMD = 7; 
		//切换武器 
		public const int CSBRID_SWITCH_WEAPON = 23; 
		//更新英雄位置
		public const int CSBRID_UPDATE_HERO_POS = 22; 

		//释放宠物技能
		public const int CSBRID_CAST_PET_SKILL = 24; 
		//建造建筑
		public const int CSBRID_BUILD_BUILDING = 25; 
		//生成宠物
		public const int CSBRID_BORN_PET = 26; 
		//释放消耗类技能
		public const int CSBRID_CAST_CONSUME_SKILL = 27; 
		//移动到目标
		public const int CSBRID_MOVE_TO_TARGET = 28; 
		//技能读条到达
		public const int CSBRID_CAST_HERO_SKILL_END = 29; 
		//改变位置
		public const int CSBRID_SET_POSITION = 30; 
		//设置英雄的目标位置
		public const int CSBRID_SET_HERO_TARGET_POS = 31; 
		//改变英雄的复活点
		public const int CSBRID_SET_HERO_REVIVE_POS = 32; 
		//准备进入副本
		public const int CSBRID_PREPARE_ENTER_INSTANCE = 33; 

		//-------------------------------
		// 特效显示类型
		//-------------------------------
		public const int CSEDT_NORMAL = 0; 
		/// <summary>
		/// Display types run from 0 to 3 with CSEDT_NORMAL as the 0 entry, so an unset value means
		/// normal display. The three line kinds take 1 to 3.
		/// </summary>
		public const int CSEDT_BASE_LINE = 1; 
		public const int CSEDT_LAST_LINE = 2; 
		public const int CSEDT_RALLY_LINE = 3; 

		//-------------------------------
		// 关键帧事件ID
		//-------------------------------
		public const int CSKFID_NONE = 0; 
		/// <summary>
		/// Keyframe ids 1 to 3 sit between CSKFID_NONE (0) and CSKFID_MAX (4). An array of
		/// CSKFID_MAX entries can therefore be indexed directly by every id, NONE included.
		/// </summary>
		public const int CSKFID_UNIT_BORN = 1; 
		public const int CSKFID_UNIT_DEAD = 2; 
		public const int CSKFID_UNIT_BEHIT = 3; 
		public const int CSKFID_MAX = 4; 
		
		//----------------------
		// 死亡表现类型
		//----------------------
		//普通
		public const int DRT_NORMAL = 0; 
		//爆炸
		public const int DRT_EXPLOSION = 1; 
		//穿刺
		public const int DRT_IMPALEMENT = 2; 
		//激光
		public const int DRT_LASER = 3; 
		//生物化学
		public const int DRT_BIOCHEM = 4; 
		//石化
		public const int DRT_PETRIFACTION = 5; 
		//自毁
		public const int DRT_SUCIDE = 6; 
		//火焰
		public const int DRT_FIRE = 7; 
		//吞噬
		public const int DRT_DEVOUR = 8; 
		//磨碎 死亡后打断死亡表现
		public const int DRT_MORPH = 9; 
		//消失
		public const int DRT_DISAPPEAR = 10; 
		//载具杀死死亡表现
		public const int DRT_TRANSFORM_DEAD = 11; 
		//替换宠物杀死死亡表现，不打断死亡表现
		public const int DRT_SWITCH_PET_DEAD = 12; 
		//最大值
		public const int DRT_MAX = 13; 

		//-------------------------------
		// 宠物属性
		//-------------------------------
		//攻击
		public const int CSPATTR_ATK = 1; 
		//防御
		public const int CSPATTR_DEF = 2; 
		//攻击速度
		public const int CSPATTR_SPD = 3; 
		//单位冷却
		public const int CSPATTR_UNIT_COOLDOWN = 4; 
		//技能CD
		public const int CSPATTR_CMD_COOLDOWN = 5; 
		//射程
		public const int CSPATTR_RANGE_ADD = 6; 
		//神盾
		public const int CSPATTR_SD_ADD = 7; 
		//额外矿
		public const int CSPATTR_INITIAL_MINE_ADD = 8; 
		//额外金币
		public const int CSPATTR_INITIAL_GOLD_ADD = 9; 
		//升级时间
		public const int CSPATTR_MINE_LVUP_TIME_DEC = 10; 
		//升级矿
		public const int CSPATTR_MINE_LVUP_COST_DEC = 11; 
		//转换消耗矿
		public const int CSPATTR_TRANS_COST_DEC = 12; 
		//空军掉血量 
		public const int CSPATTR_AIR_MODS = 13; 
		//陆军掉血量
		public const int CSPATTR_GROUND_MODS = 14; 
		//空军抵扣
		public const int CSPATTR_AIR_DEMODS = 15; 
		//陆军抵扣
		public const int CSPATTR_GROUND_DEMODS = 16; 
		//技能消耗抵扣
		public const int CSPATTR_CMD_COST_DEC = 17; 
		//近攻
		public const int CSPATTR_SHORT_ATK_ADD = 18; 
		//远攻
		public const int CSPATTR_LONG_ATK_ADD = 19; 
		//地面攻速
		public const int CSPATTR_GROUND_ATK_ADD = 21; 
		//空中攻速
		public const int CSPATTR_AIR_ATK_ADD = 20; 
		//金币生产率 
		public const int CSPATTR_GOLD_INC_ADD = 22; 
		//矿产生产率
		public const int CSPATTR_MINE_INC_ADD = 23; 
		//sd自动恢复时间减比
		public const int CSPATTR_SD_RECOVER_ADD = 24; 
		//远程伤害减免
		public const int CSPATTR_LONG_DMG_DEC = 25; 
		//近战伤害减免
		public const int CSPATTR_SHORT_DMG_DEC = 26; 
		//最大血量
		public const int CSPATTR_HP_MAX = 27; 
		//空军速度
		public const int CSPATTR_AIR_SPD_ADD = 28; 
		//陆军速度
		public const int CSPATTR_GROUND_SPD_ADD = 29; 
		//采收价格
		public const int CSPATTR_UNITPRICE_MUL = 30; 
		//炮塔攻击
		public const int CSPATTR_TOWER3_ATK = 31; 
		//炮塔防御
		public const int CSPATTR_TOWER3_DEF = 32; 
		//炮塔HP
		public const int CSPATTR_TOWER3_HP = 33; 
		//最小
		public const int CSPATTR_MIN = 0; 
		//最大
		public const int CSPATTR_MAX = 99; 
		
		
		//-------------------------------
		// 阵营类型
		//-------------------------------
		//中立
		public const int CSTEAMIDX_NEUTRAL = 4; 
		//红方
		public const int CSTEAMIDX_RED = 1; 
		//篮方
		public const int CSTEAMIDX_BLUE = 2; 
		//平局
		public const int CSTEAMIDX_TIED = 3; 
		
		//============================
		// 传送类型
		//============================
		public const int CST_TWO_WAY_TELEPORT = 1; 
		/// <summary>
		/// CST_MAX is 2 and the only named type is 1. The check t &gt; 0 &amp;&amp; t &lt; CST_MAX
		/// accepts exactly the two-way teleport.
		/// </summary>
		public const int CST_MAX = 2; 
		
		//-------------------------------
		// 信件命令类型
		//-------------------------------
		//没有命令类型
		public const int CS_AWOLMSG_OP_NONE = 0; 
		//设置为已读
		public const int CS_AWOLMSG_OP_MAIL_SET_READ = 1; 
		//提取附件
		public const int CS_AWOLMSG_OP_MAIL_FETCH_ATTACHMENT = 2; 
		//作出肯定回应，如接受好友请求
		public const int CS_AWOLMSG_OP_REPLY_AGREE = 3; 
		//作出否定回应，如拒绝好友请求
		public const int CS_AWOLMSG_OP_REPLY_REJECT = 4; 
		
		//-------------------------------
		// 命令类型
		//-------------------------------
		//命令类型-min
		public const int CS_BATTLECMD_MIN = 0; 
		//GM指令
		public const int CS_BATTLECMD_Q_GM = 1; 
		//GM指令
		public const int CS_BATTLECMD_S_GM = 2; 
		//请求-测试
		public const int CS_BATTLECMD_Q_TEST = 3; 
		//反馈-测试
		public const int CS_BATTLECMD_S_TEST = 4; 
		//请求-用户指令
		public const int CS_BATTLECMD_Q_USERACTION = 5; 
		//反馈-用户指令
		public const int CS_BATTLECMD_S_USERACTION = 6; 
		//请求-同步帧
		public const int CS_BATTLECMD_Q_FRAME_RESYNC = 8; 
		//反馈-同步帧
		public const int CS_BATTLECMD_S_FRAME_REC = 7; 
		//请求-重连
		public const int CS_BATTLECMD_Q_RECONNECT = 9; 
		//反馈-重连
		public const int CS_BATTLECMD_S_RECONNECT = 10; 
		//同步帧-确保没有丢数据帧
		public const int CS_BATTLECMD_S_FRAME_RESYNC = 11; 
		//聊天
		public const int CS_BATTLECMD_Q_CHAT = 12; 
		//聊天响应
		public const int CS_BATTLECMD_S_CHAT = 13; 
		//录像文件上传
		public const int CS_BATTLECMD_Q_CLIENT_RECORD = 14; 
		//录像文件响应
		public const int CS_BATTLECMD_S_CLIENT_RECORD = 15; 
		//战斗结束请求
		public const int CS_BATTLECMD_Q_BATTLE_FINISH = 16; 
		//战斗信息检查响应
		public const int CS_BATTLECMD_S_INFO_CHECK = 17; 
		//请求-删除玩家
		public const int CS_BATTLECMD_Q_REMOVE_PLAYER = 18; 
		//响应-删除玩家
		public const int CS_BATTLECMD_S_REMOVE_PLAYER = 19; 
		//命令类型-max
		public const int CS_BATTLECMD_MAX = 100; 
		
		//-------------------------------
		//命令类型(战斗场景)
		//-------------------------------
		//buff测试指令
		public const int CS_BATTLEBUFFCMD_Q_TEST = 21; 
		//buff测试指令
		public const int CS_BATTLEBUFFCMD_S_TEST = 22; 
		
		//-------------------------------
		//Actor模块
		//-------------------------------
		//Actor属性同步
		public const int CS_CMD_ACTOR_ATTR_SYNC_REQ = 41; 
		//Actor属性同步
		public const int CS_CMD_ACTOR_ATTR_SYNC_RES = 42; 
		//Actor技能升级
		public const int CS_CMD_ACTOR_SKILL_LEVEL_UP_REQ = 87; 
		//Actor技能升级
		public const int CS_CMD_ACTOR_SKILL_LEVEL_UP_RES = 88; 
		//Actor解锁蓝图  
		public const int CS_CMD_ACTOR_BLUEPRINT_UNLOCK_REQ = 95; 
		//Actor解锁蓝图
		public const int CS_CMD_ACTOR_BLUEPRINT_UNLOCK_RES = 96; 
		//装弹第一步，确定使用的弹药。 
		public const int CS_CMD_ACTOR_BULLET_RELOAD_REQ = 135; 
		//装弹第一步，确定使用的弹药。 
		public const int CS_CMD_ACTOR_BULLET_RELOAD_RES = 136; 
		//Actor弹药同步请求
		public const int CS_CMD_ACTOR_BULLET_SYNC_REQ = 141; 
		//Actor弹药同步响应
		public const int CS_CMD_ACTOR_BULLET_SYNC_RES = 142; 
		//Actor死亡请求
		public const int CS_CMD_ACTOR_DEATH_REQ = 123; 
		//Actor死亡响应
		public const int CS_CMD_ACTOR_DEATH_RES = 124; 
		//Actor复活请求
		public const int CS_CMD_ACTOR_REVIVE_REQ = 125; 
		//Actor复活响应
		public const int CS_CMD_ACTOR_REVIVE_RES = 126; 
		//Actor设置快捷栏位
		public const int CS_CMD_ACTOR_SET_SHORT_CUT_REQ = 127; 
		//Actor设置快捷栏位
		public const int CS_CMD_ACTOR_SET_SHORT_CUT_RES = 128; 
		
		//-------------------------------
		//AwolMsg信件简报模块
		//-------------------------------
		//AwolMsg获信件列表获取
		public const int CS_CMD_AWOL_MSG_GET_LIST_REQ = 59; 
		//AwolMsg信件列表获取
		public const int CS_CMD_AWOL_MSG_GET_LIST_RES = 60; 
		//AwolMsg删除信件
		public const int CS_CMD_AWOL_MSG_REMOVE_REQ = 61; 
		//AwolMsg删除信件
		public const int CS_CMD_AWOL_MSG_REMOVE_RES = 62; 
		//AwolMsg信件更新写入
		public const int CS_CMD_AWOL_MSG_UPDATE_REQ = 63; 
		//AwolMsg信件更新写入
		public const int CS_CMD_AWOL_MSG_UPDATE_RES = 64; 
		//AwolMsg信件发送
		public const int CS_CMD_AWOL_MSG_SEND_REQ = 65; 
		//AwolMsg信件发送
		public const int CS_CMD_AWOL_MSG_SEND_RES = 66; 
		//AwolMsg信件通知
		public const int CS_CMD_AWOL_MSG_NOTIFY_REQ = 67; 
		//AwolMsg信件通知
		public const int CS_CMD_AWOL_MSG_NOTIFY_RES = 68; 
		
		//-------------------------------
		//背包装备模块
		//-------------------------------
		//装备可以丢弃
		public const int CS_CMD_BAG_ITEM_DISCARD_REQ = 81; 
		//装备可以丢弃
		public const int CS_CMD_BAG_ITEM_DISCARD_RES = 82; 
		//装备合成
		public const int CS_CMD_BAG_ITEM_COMPOSE_REQ = 73; 
		//装备合成
		public const int CS_CMD_BAG_ITEM_COMPOSE_RES = 74; 
		//物品分解
		public const int CS_CMD_BAG_ITEM_DE_COMPOSE_REQ = 75; 
		//物品分解
		public const int CS_CMD_BAG_ITEM_DE_COMPOSE_RES = 76; 
		//物品消耗
		public const int CS_CMD_BAG_ITEM_COST_REQ = 97; 
		//物品消耗
		public const int CS_CMD_BAG_ITEM_COST_RES = 98; 
		
		//-------------------------------
		//Battle/场景模块
		//-------------------------------
		//进入场景请求
		public const int CS_CMD_BATTLE_ENTER_SCENE_REQ = 77; 
		//进入场景响应
		public const int CS_CMD_BATTLE_ENTER_SCENE_RES = 78; 
		//离开场景请求
		public const int CS_CMD_BATTLE_LEAVE_SCENE_REQ = 79; 
		//离开场景响应
		public const int CS_CMD_BATTLE_LEAVE_SCENE_RES = 80; 
		//战斗内部请求
		public const int CS_CMD_BATTLE_INNER_REQ = 15; 
		//战斗内部响应
		public const int CS_CMD_BATTLE_INNER_RES = 16; 
		
		//------------------------------------
		// BRIEF简报
		//------------------------------------
		//获取简报信息
		public const int CS_CMD_BRIEF_MSG_GET_REQ = 85; 
		//获取简报信息
		public const int CS_CMD_BRIEF_MSG_GET_RES = 86; 
		
		//-------------------------------
		//建筑模块
		//-------------------------------
		//placeBuilding建造建筑
		public const int CS_CMD_BUILDING_PLACE_REQ = 23; 
		//placeBuilding建造建筑
		public const int CS_CMD_BUILDING_PLACE_RES = 24; 
		//upgradeBuilding摧毁建筑
		public const int CS_CMD_BUILDING_DESTROY_REQ = 25; 
		//upgradeBuilding摧毁建筑
		public const int CS_CMD_BUILDING_DESTROY_RES = 26; 
		//upgradeBuilding升级建筑
		public const int CS_CMD_BUILDING_UPGRADE_REQ = 27; 
		//upgradeBuilding升级建筑
		public const int CS_CMD_BUILDING_UPGRADE_RES = 28; 
		//建筑收取
		public const int CS_CMD_BUILDING_COLL_REQ = 131; 
		//建筑收取
		public const int CS_CMD_BUILDING_COLL_RES = 132; 
		
		//------------------------------------
		// CSAPI杂项基础协议（20以下）
		//------------------------------------
		//创建角色
		public const int CS_CMD_MISC_CREATE_ROLE_REQ = 17; 
		//创建角色
		public const int CS_CMD_MISC_CREATE_ROLE_RES = 18; 
		//执行GM命令
		public const int CS_CMD_MISC_EXEC_GM_REQ = 19; 
		//执行GM命令
		public const int CS_CMD_MISC_EXEC_GM_RES = 20; 
		//心跳
		public const int CS_CMD_MISC_HEART_BEAT_REQ = 21; 
		//心跳
		public const int CS_CMD_MISC_HEART_BEAT_RES = 22; 
		
		//-------------------------------
		//Pet模块
		//-------------------------------
		//收养宠物
		public const int CS_CMD_PET_SCRIFICE_REQ = 11; 
		//收养宠物
		public const int CS_CMD_PET_SCRIFICE_RES = 12; 
		//宠物进笼
		public const int CS_CMD_PET_MOVE_TO_CAGE_REQ = 13; 
		//宠物进笼
		public const int CS_CMD_PET_MOVE_TO_CAGE_RES = 14; 
		//宠物吞噬
		public const int CS_CMD_PET_DEVOUR_REQ = 9; 
		//宠物吞噬
		public const int CS_CMD_PET_DEVOUR_RES = 10; 
		//宠物等级提升
		public const int CS_CMD_PET_UPGRADE_REQ = 7; 
		//宠物等级提升
		public const int CS_CMD_PET_UPGRADE_RES = 8; 
		//宠物破壳
		public const int CS_CMD_PET_HATCH_REQ = 71; 
		//宠物破壳
		public const int CS_CMD_PET_HATCH_RES = 72; 
		//宠物状态更新请求
		public const int CS_CMD_PET_STATE_SYNC_REQ = 83; 
		//宠物状态更新响应
		public const int CS_CMD_PET_STATE_SYNC_RES = 84; 
		//宠物复活请求
		public const int CS_CMD_PET_REVIVE_REQ = 29; 
		//宠物复活响应
		public const int CS_CMD_PET_REVIVE_RES = 30; 
		//宠物出战
		public const int CS_CMD_PET_FIGHT_REQ = 113; 
		//宠物出战
		public const int CS_CMD_PET_FIGHT_RES = 114; 
		//宠物休息
		public const int CS_CMD_PET_REST_REQ = 115; 
		//宠物休息
		public const int CS_CMD_PET_REST_RES = 116; 
		//宠物升阶
		public const int CS_CMD_PET_STAGE_UPGRADE_REQ = 145; 
		//宠物升阶
		public const int CS_CMD_PET_STAGE_UPGRADE_RES = 146; 
		//宠物技能书升级
		public const int CS_CMD_PET_SKILL_BOOK_UPGRADE_REQ = 147; 
		//宠物技能书升级
		public const int CS_CMD_PET_SKILL_BOOK_UPGRADE_RES = 148; 
				
		//-------------------------------
		//排行榜
		//-------------------------------
		//排行榜请求
		public const int CS_CMD_RANK_LIST_GET_REQ = 133; 
		//排行榜请求
		public const int CS_CMD_RANK_LIST_GET_RES = 134; 
		
		//-------------------------------
		//角色Role模块
		//-------------------------------
		//角色登录
		public const int CS_CMD_ROLE_LOGIN_REQ = 1; 
		//角色登录
		public const int CS_CMD_ROLE_LOGIN_RES = 2; 
		//角色Sync
		public const int CS_CMD_ROLE_SYNC_REQ = 3; 
		//角色Sync
		public const int CS_CMD_ROLE_SYNC_RES = 4; 
		//角色踢人
		public const int CS_CMD_ROLE_KICK_REQ = 5; 
		//角色踢人
		public const int CS_CMD_ROLE_KICK_RES = 6; 
		//角色属性数据通知
		public const int CS_CMD_ROLE_DATA_NOTIFY_REQ = 43; 
		//角色属性数据通知
		public const int CS_CMD_ROLE_DATA_NOTIFY_RES = 44; 
		//佩戴装备
		public const int CS_CMD_ROLE_EQUIP_WEAR_REQ = 45; 
		//佩戴装备
		public const int CS_CMD_ROLE_EQUIP_WEAR_RES = 46; 
		//角色Attr属性
		public const int CS_CMD_ROLE_ATTR_NOTIFY_REQ = 47; 
		//角色Attr属性
		public const int CS_CMD_ROLE_ATTR_NOTIFY_RES = 48; 
		//快捷栏位设置
		public const int CS_CMD_ROLE_SET_SHORT_CUT_REQ = 49; 
		//快捷栏位设置
		public const int CS_CMD_ROLE_SET_SHORT_CUT_RES = 50; 
		//切换武器请求
		public const int CS_CMD_ROLE_SWITCH_WEAPON_REQ = 69; 
		//切换武器响应
		public const int CS_CMD_ROLE_SWITCH_WEAPON_RES = 70; 
		//角色登出请求
		public const int CS_CMD_ROLE_LOGOUT_REQ = 129; 
		//角色登出响应
		public const int CS_CMD_ROLE_LOGOUT_RES = 130; 
		
		//-------------------------------
		// 角色名字
		//-------------------------------
		//随机名字
		public const int CS_CMD_ROLE_RANDOM_NAME_REQ = 107; 
		/// <summary>
		/// Command numbers pair an odd request with the next even response, 107 → 108 here. Across
		/// all CS_CMD names in this class, the values cover 1 to 148 with no gaps, so the next free
		/// pair is 149/150.
		/// </summary>
		public const int CS_CMD_ROLE_RANDOM_NAME_RES = 108; 
		//修改名字
		public const int CS_CMD_ROLE_CHANGE_NAME_REQ = 109; 
		/// <summary>
		/// The same pairing applies here: the change-name request is 109 and its response 110.
		/// </summary>
		public const int CS_CMD_ROLE_CHANGE_NAME_RES = 110; 
		
		//-------------------------------
		//商店模块
		//-------------------------------
		//商品列表
		public const int CS_CMD_SHOP_GOODS_LIST_REQ = 89; 
		//商品列表
		public const int CS_CMD_SHOP_GOODS_LIST_RES = 90; 
		//购买商品
		public const int CS_CMD_SHOP_BUY_GOODS_REQ = 91; 
		//购买商品
		public const int CS_CMD_SHOP_BUY_GOODS_RES = 92; 
		//商店刷新
		public const int CS_CMD_SHOP_REFRESH_REQ = 93; 
		//商店刷新
		public const int CS_CMD_SHOP_REFRESH_RES = 94; 
		
		//-------------------------------
		//任务模块
		//-------------------------------
		//任务接取
		public const int CS_CMD_TASK_ACCEPT_REQ = 51; 
		//任务接取
		public const int CS_CMD_TASK_ACCEPT_RES = 52; 
		//任务奖励
		public const int CS_CMD_TASK_AWARD_REQ = 53; 
		//任务奖励
		public const int CS_CMD_TASK_AWARD_RES = 54; 
		//任务跟踪
		public const int CS_CMD_TASK_TRACE_REQ = 55; 
		//任务跟踪
		public const int CS_CMD_TASK_TRACE_RES = 56; 
		//任务进度上报
		public const int CS_CMD_TASK_PROGRESS_REPORT_REQ = 57; 
		//任务进度上报
		public const int CS_CMD_TASK_PROGRESS_REPORT_RES = 58; 
		
		//-------------------------------
		//通用操作Misc模块(轻量级，系统杂项操作)
		//-------------------------------
		//场景r资源同步
		public const int CS_CMD_SCENE_RES_SYNC_REQ = 37; 
		//场景资源同步响应
		public const int CS_CMD_SCENE_RES_SYNC_RES = 38; 
		//抛弃物品
		public const int CS_CMD_SCENE_THROW_AWAY_REQ = 39; 
		//抛弃物品
		public const int CS_CMD_SCENE_THROW_AWAY_RES = 40; 
		//场景位置同步
		public const int CS_CMD_SCENE_POS_SYNC_REQ = 31; 
		//场景位置同步
		public const int CS_CMD_SCENE_POS_SYNC_RES = 32; 
		//场景进入通知
		public const int CS_CMD_SCENE_ENTER_REQ = 33; 
		//场景进入通知
		public const int CS_CMD_SCENE_ENTER_RES = 34; 
		//场景离开通知
		public const int CS_CMD_SCENE_LEAVE_REQ = 35; 
		//场景离开通知
		public const int CS_CMD_SCENE_LEAVE_RES = 36; 
		//完成场景元素检查
		public const int CS_CMD_SCENE_ELEMENT_OPEN_REQ = 103; 
		//完成场景元素检查
		public const int CS_CMD_SCENE_ELEMENT_OPEN_RES = 104; 
		//接取场景元素的奖励
		public const int CS_CMD_MISC_CHECK_RES_REQ = 111; 
		//接取场景元素的奖励
		public const int CS_CMD_MISC_CHECK_RES_RES = 112; 
		//场景元素收取
		public const int CS_CMD_SCENE_ELEMENT_COLL_REQ = 117; 
		//场景元素收取
		public const int CS_CMD_SCENE_ELEMENT_COLL_RES = 118; 
		//功能开关检查
		public const int CS_CMD_MISC_FUNC_BLOCK_REQ = 121; 
		//功能开关检查
		public const int CS_CMD_MISC_FUNC_BLOCK_RES = 122; 
		//激活cdk
		public const int CS_CMD_MISC_CDKUSE_REQ = 119; 
		//激活cdk
		public const int CS_CMD_MISC_CDKUSE_RES = 120; 
		
		//------------------
		//存储类
		//------------------
		//客户端存储
		public const int CS_CMD_MISC_CSSTORAGE_REQ = 105; 
		//客户端存储
		public const int CS_CMD_MISC_CSSTORAGE_RES = 106; 
		//公告-更新
		public const int CS_CMD_MISC_NOTICE_UPDATE_REQ = 101; 
		//公告-更新
		public const int CS_CMD_MISC_NOTICE_UPDATE_RES = 102; 
		
		//------------------------------------
		// PAY
		//------------------------------------
		//发货
		public const int CS_CMD_PAY_DELIVERY_REQ = 99; 
		//发货
		public const int CS_CMD_PAY_DELIVERY_RES = 100; 
		
		//-------------------------------
		// 事件报告与指导
		//-------------------------------
		// 报告事件
		public const int CS_CMD_MISC_REPORT_EVENT_REQ = 137; 
		// 报告事件
		public const int CS_CMD_MISC_REPORT_EVENT_RES = 138; 
		// 指导完成
		public const int CS_CMD_MISC_GUIDE_REPORT_REQ = 139; 
		// 指导完成
		public const int CS_CMD_MISC_GUIDE_REPORT_RES = 140; 
		// 挑战每日副本
		public const int CS_CMD_MISC_FIGHT_DAILY_INST_REQ = 143; 
		// 挑战每日副本
		public const int CS_CMD_MISC_FIGHT_DAILY_INST_RES = 144; 
		
		//-------
		// 事件类型
		//-------
		// 无
		public const int CS_REPORT_EVENT_NONE = 0; 
		// 指导完毕
		public const int CS_REPORT_EVENT_GUIDE_FINISH = 1; 
		// 使用宠物技能
		public const int CS_REPORT_EVENT_USE_PET_SKILL = 2; 
		// 使用传送门
		public const int CS_REPORT_EVENT_USE_PORTAL = 3; 
		
		//-------------------------------
		//角色同步登录类型
		//-------------------------------
		//同步首次登录
		public const int CS_ROLE_SYNC_LOGIN = 0; 
		
		//===================
		// 每日活动任务
		//===================
		// 每日
		public const int DAILY_ACT_AWARD_TYPE_DAILY = 0; 
		// 每周
		public const int DAILY_ACT_AWARD_TYPE_WEEKLY = 1; 

		//============================
		// 数据变更事件类型
		// 数据增删改
		//============================
		// 更新
		public const int DATA_OP_UPDATE = 0; 
		// 添加
		public const int DATA_OP_ADD = 1; 
		// 删除
		public const int DATA_OP_DELETE = 2; 
		// 完整事件类型
		// 升级
		public const int DATA_CHANGE_EVENT_LEVEL = 1; 
		// 金钱变化
		public const int DATA_CHANGE_EVENT_MONEY = 2; 
		// 格斗术变化
		public const int DATA_CHANGE_EVENT_USE_WEAPON = 3; 
		// 装备变化
		public const int DATA_CHANGE_EVENT_EQUIP = 4; 
		// 快捷栏变化
		public const int DATA_CHANGE_EVENT_SHORTCUT = 5; 
		// 背包变化
		public const int DATA_CHANGE_EVENT_ROLE_BAG = 6; 
		// 场景资源
		public const int DATA_CHANGE_EVENT_SCENE_RESOURCE = 7; 
		// 宠物笼子变化
		public const int DATA_CHANGE_EVENT_CAGE_PET = 8; 
		// 宠物笼子密度变化
		public const int DATA_CHANGE_EVENT_CAGE_PET_NUM = 9; 
		// 任务完成数量
		public const int DATA_CHANGE_EVENT_ROLE_COMM_TASK = 10; 
		// 属性变更通知
		public const int DATA_CHANGE_EVENT_ROLE_ATTR = 11; 
		// 宠物属性
		public const int DATA_CHANGE_EVENT_ROLE_ATTR_PET = 12; 
		// 技能变更
		public const int DATA_CHANGE_EVENT_ROLE_SKILL = 13; 
		// 建筑物变更
		public const int DATA_CHANGE_EVENT_BUILDING = 14; 
		// 蓝图变更
		public const int DATA_CHANGE_EVENT_BLUEPRINTS = 15; 
		// 追踪
		public const int DATA_CHANGE_EVENT_TASKTRACE = 16; 
		// 角色战斗力
		public const int DATA_CHANGE_EVENT_ROLE_BATTLE_POWER = 17; 
		// 角色建筑
		public const int DATA_CHANGE_EVENT_ROLE_BUILDING = 18; 
		// 经验值
		public const int DATA_CHANGE_EVENT_ROLE_EXP = 19; 
		// 背包物品变化
		public const int DATA_CHANGE_EVENT_BAG_ITEM_LIST = 20; 
		// 日常任务
		public const int DATA_CHANGE_EVENT_ROLE_DAILY_TASK = 21; 
		// 玩家上场宠物
		public const int DATA_CHANGE_EVENT_BATTLE_PET_LIST = 22; 
		// 邮件
		public const int DATA_CHANGE_EVENT_MAIL = 23; 
		// 死亡事件
		public const int DATA_CHANGE_ACTOR_DEATH = 24; 
		// 场景元素
		public const int DATA_CHANGE_EVENT_SCENE_ELEMENT = 25; 
		// 名字
		public const int DATA_CHANGE_EVENT_NAME = 26; 
		// 挂机建筑变更
		public const int DATA_CHANGE_EVENT_BUILDING_HANGUP = 27; 
		// 是否GM玩家
		public const int DATA_CHANGE_EVENT_IS_GM = 28; 
		// 助威技消耗值
		public const int DATA_CHANGE_EVENT_EMOTION = 29; 
		// 场景ID
		public const int DATA_CHANGE_EVENT_ROLE_SCENE_ID = 30; 
		// 宠物阶数据变更
		public const int DATA_CHANGE_EVENT_PET_STAGE = 31; 
		// 宠物技能书等级
		public const int DATA_CHANGE_EVENT_PET_SKILL_BOOK = 32; 
		
		//============================
		// 装备类型
		//============================
		// 无物品
		public const int EQUIP_NONE = 0; 
		// 武器装备格
		public const int EQUIP_ARM = 1; 
		// 盔甲装备格
		public const int EQUIP_CLOTH = 2; 
		// 鞋子装备格
		public const int EQUIP_SHOES = 3; 
		// 腰带装备格
		public const int EQUIP_BELT = 4; 
		// 装饰品装备格
		public const int EQUIP_DECOR = 5; 
		// 装备属性总数
		public const int EQUIP_MAX_PROP_NUM = 8; 
		// 装备最大颜色
		public const int EQUIP_MAX_COLOR_NUM = 5; 
		
		//-------------------------------------
		// 卡牌主类型分类
		//-------------------------------------
		// minimize
		public const int ECARD_MAINTYPE_MIN = 0; 
		// 防御型
		public const int ECARD_MAINTYPE_DEF = 1; 
		// 空中型
		public const int ECARD_MAINTYPE_AIR = 2; 
		// 特攻型
		public const int ECARD_MAINTYPE_ASS = 3; 
		// 其它（无法匹配区分）
		public const int ECARD_MAINTYPE_OTH = 4; 
		// 表演类型
		public const int ECARD_MAINTYPE_SHW = 5; 
		// 机械类型
		public const int ECARD_MAINTYPE_JIX = 6; 
		// maximize
		public const int ECARD_MAINTYPE_MAX = 7; 
		//-------------------------------------
		// 卡牌层级类型
		//-------------------------------------
		// 普通
		public const int ECARD_LEVEL_NORMAL = 0; 
		// 新手
		public const int ECARD_LEVEL_LOWBIE = 1; 
		//-------------------------------------
		// 宠物技能类型
		//-------------------------------------
		// minimize
		public const int PET_SKILL_TYPE_NONE = 0; 
		// 加成属性
		public const int PET_SKILL_TYPE_ATTR = 1; 
		// 生成效果
		public const int PET_SKILL_TYPE_EFFECT = 2; 
		//-------------------------------
		// 语言类型
		//-------------------------------
		// 所有
		public const int EN_LAN_TYPE_ALL = 0; 
		// 简体中文
		public const int EN_LAN_TYPE_ZHN = 1; 
		// 英语
		public const int EN_LAN_TYPE_EN = 2; 
		// 法语
		public const int EN_LAN_TYPE_FR = 3; 
		// 德语
		public const int EN_LAN_TYPE_DE = 4; 
		// 日文
		public const int EN_LAN_TYPE_JP = 5; 
		// 韩文
		public const int EN_LAN_TYPE_KR = 6; 
		// 俄文
		public const int EN_LAN_TYPE_RU = 7; 
		// 繁体中文
		public const int EN_LAN_TYPE_ZHTW = 8; 
		// 葡萄牙文
		public const int EN_LAN_TYPE_PT = 9; 
		// 意大利文
		public const int EN_LAN_TYPE_IT = 10; 
		// 西班牙文
		public const int EN_LAN_TYPE_ES = 11; 
		// 阿拉伯文
		public const int EN_LAN_TYPE_AR = 12; 
		// 泰文
		public const int EN_LAN_TYPE_TH = 13; 

		//-------------------------------
		// 描述版本标签
		//-------------------------------
		public const int DESC_VERSION_TAG_DEFAULT = 0; 
		/// <summary>
		/// The tags are DEFAULT 0, STEAM 1 and the tag at 2, with DESC_VERSION_TAG_MAX (3) as the
		/// exclusive bound. From this group on, most members are listed alphabetically rather than
		/// by value.
		/// </summary>
		public const int DESC_VERSION_TAG_MAX = 3; 
		public const int DESC_VERSION_TAG_REVIEW = 2; 
		public const int DESC_VERSION_TAG_STEAM = 1; 

		//-------------------------------
		// 特效跟随
		//-------------------------------
		public const int EFA_FOLLOW = 1; 
		/// <summary>
		/// Follow is 1 and not-follow is 0, so the value reads directly as a boolean. A
		/// zero-initialized field means the effect does not follow.
		/// </summary>
		public const int EFA_NOT_FOLLOW = 0; 

		//-------------------------------
		// 效果属性
		//-------------------------------
		public const int EFFECT_ATTR_1ST_ATK = 11; 
		/// <summary>
		/// Effect attributes are tiered by number: FINAL 1–4, 1ST 10–14, 2ND 20–32 and 3RD 50–63,
		/// with unnamed gaps between the tiers. Within 1ST, HP 10, ATK 11, HP_KIND 12, ATK_KIND 13
		/// and SPD 14 fill the tier with no holes.
		/// </summary>
		public const int EFFECT_ATTR_1ST_ATK_KIND = 13; 
		public const int EFFECT_ATTR_1ST_HP = 10; 
		public const int EFFECT_ATTR_1ST_HP_KIND = 12; 
		public const int EFFECT_ATTR_1ST_SPD = 14; 
		/// <summary>
		/// The 2ND tier fills 20 to 32 completely. The percent variants come first (HP_PERCENT 20,
		/// ATK_PERCENT 21), while the fixed HP and ATK variants sit at the end, at 32 and 31.
		/// </summary>
		public const int EFFECT_ATTR_2ND_ATK_FIX = 31; 
		public const int EFFECT_ATTR_2ND_ATK_PERCENT = 21; 
		public const int EFFECT_ATTR_2ND_BLOOD_LV = 29; 
		public const int EFFECT_ATTR_2ND_CRIT_DEC = 26; 
		public const int EFFECT_ATTR_2ND_CRIT_FIX = 25; 
		public const int EFFECT_ATTR_2ND_DEF_FIX = 22; 
		public const int EFFECT_ATTR_2ND_HIDE_FIX = 23; 
		public const int EFFECT_ATTR_2ND_HIT_FIX = 24; 
		public const int EFFECT_ATTR_2ND_HP_FIX = 32; 
		public const int EFFECT_ATTR_2ND_HP_PERCENT = 20; 
		public const int EFFECT_ATTR_2ND_HURT_DEC = 28; 
		public const int EFFECT_ATTR_2ND_HURT_INC = 27; 
		public const int EFFECT_ATTR_2ND_SPD = 30; 
		/// <summary>
		/// In the 3RD tier, each damage category has an INC and a DEC that differ by exactly 7: AIR
		/// INC 56 → DEC 63, BEST 50 → 57, MORTAL 51 → 58. So DEC = INC + 7 for every category. The
		/// INC block spans 50–56 and the DEC block 57–63.
		/// </summary>
		public const int EFFECT_ATTR_3RD_HURT_AIR_DEC = 63; 
		public const int EFFECT_ATTR_3RD_HURT_AIR_INC = 56; 
		public const int EFFECT_ATTR_3RD_HURT_BEST_DEC = 57; 
		public const int EFFECT_ATTR_3RD_HURT_BEST_INC = 50; 
		public const int EFFECT_ATTR_3RD_HURT_BION_DEC = 61; 
		public const int EFFECT_ATTR_3RD_HURT_BION_INC = 54; 
		public const int EFFECT_ATTR_3RD_HURT_DEVA_DEC = 59; 
		public const int EFFECT_ATTR_3RD_HURT_DEVA_INC = 52; 
		public const int EFFECT_ATTR_3RD_HURT_GRND_DEC = 62; 
		public const int EFFECT_ATTR_3RD_HURT_GRND_INC = 55; 
		/// <summary>
		/// EFFECT_ATTR_3RD_HURT_MIN (49) and _MAX (64) are exclusive bounds around the 3RD tier.
		/// The check v &gt; MIN &amp;&amp; v &lt; MAX admits exactly 50 to 63.
		/// </summary>
		public const int EFFECT_ATTR_3RD_HURT_MAX = 64; 
		public const int EFFECT_ATTR_3RD_HURT_MECH_DEC = 60; 
		public const int EFFECT_ATTR_3RD_HURT_MECH_INC = 53; 
		public const int EFFECT_ATTR_3RD_HURT_MIN = 49; 
		public const int EFFECT_ATTR_3RD_HURT_MORTAL_DEC = 58; 
		public const int EFFECT_ATTR_3RD_HURT_MORTAL_INC = 51; 
		/// <summary>
		/// The FINAL tier is 1 to 4: BP 1, HP 2, ATK 3, SPD 4. EFFECT_ATTR_NONE (0) stands for no
		/// attribute.
		/// </summary>
		public const int EFFECT_ATTR_FINAL_ATK = 3; 
		public const int EFFECT_ATTR_FINAL_BP = 1; 
		public const int EFFECT_ATTR_FINAL_HP = 2; 
		public const int EFFECT_ATTR_FINAL_SPD = 4; 
		public const int EFFECT_ATTR_NONE = 0; 

		//-------------------------------
		// 影响倾向
		//-------------------------------
		public const int EHT_BAD = 2; 
		/// <summary>
		/// NEUTRAL is 0, GOOD 1 and BAD 2, so a zero-initialized tendency reads as neutral.
		/// </summary>
		public const int EHT_GOOD = 1; 
		public const int EHT_NEUTRAL = 0; 

		//-------------------------------
		// ELO品级
		//-------------------------------
		public const int ELOGRADE_A = 1; 
		/// <summary>
		/// Grades A to F map to 1 to 6 in letter order, with ELOGRADE_MIN (0) and ELOGRADE_MAX (7)
		/// as exclusive bounds. A letter index i counted from 0 gives grade i + 1, so C → 3.
		/// </summary>
		public const int ELOGRADE_B = 2; 
		public const int ELOGRADE_C = 3; 
		public const int ELOGRADE_D = 4; 
		public const int ELOGRADE_E = 5; 
		public const int ELOGRADE_F = 6; 
		public const int ELOGRADE_MAX = 7; 
		public const int ELOGRADE_MIN = 0; 
		/// <summary>
		/// Levels 1 to 5 carry their number in the name, with ELOLEVEL_MIN (0) and ELOLEVEL_MAX (6)
		/// as exclusive bounds. The level group is one entry shorter than the grade group.
		/// </summary>
		public const int ELOLEVEL_1 = 1; 
		public const int ELOLEVEL_2 = 2; 
		public const int ELOLEVEL_3 = 3; 
		public const int ELOLEVEL_4 = 4; 
		public const int ELOLEVEL_5 = 5; 
		public const int ELOLEVEL_MAX = 6; 
		public const int ELOLEVEL_MIN = 0; 

		//-------------------------------
		// 匹配类型
		//-------------------------------
		public const int EMATCH_TYPE_AI_ACTOR = 7; 
		/// <summary>
		/// Match types fill 1 to 10 completely between EMATCH_TYPE_MIN (0) and EMATCH_TYPE_MAX
		/// (11). The AI variants are scattered (AI_ACTOR 7, RANK_AI_ACTOR 9, CHAMP_AI_ACTOR 10)
		/// rather than placed next to the match kind they go with.
		/// </summary>
		public const int EMATCH_TYPE_CHAMP_AI_ACTOR = 10; 
		public const int EMATCH_TYPE_CHAMP_DIAMOND = 6; 
		public const int EMATCH_TYPE_CHAMP_GOLD = 5; 
		public const int EMATCH_TYPE_CHAMP_MIX_BATTLE = 8; 
		public const int EMATCH_TYPE_MACHINE = 4; 
		/// <summary>
		/// This is the exclusive bound. A new match type would take 11 and raise this to 12.
		/// </summary>
		public const int EMATCH_TYPE_MAX = 11; 
		public const int EMATCH_TYPE_MIN = 0; 
		public const int EMATCH_TYPE_NORMAL = 1; 
		public const int EMATCH_TYPE_RANK = 2; 
		public const int EMATCH_TYPE_RANK_AI_ACTOR = 9; 
		public const int EMATCH_TYPE_TRAIN = 3; 

		//-------------------------------
		// 账号类型
		//-------------------------------
		public const int EN_ACCOUNT_TYPE_OPENID = 0; 
		/// <summary>
		/// OPENID is 0, so an unset account type reads as OPENID. ROLEID is the only other value.
		/// </summary>
		public const int EN_ACCOUNT_TYPE_ROLEID = 1; 

		//-------------------------------
		// 成就类型
		//-------------------------------
		public const int EN_ACHIEVE_TYPE_1V1_REACH_SESSION = 12; 
		/// <summary>
		/// Achievement types fill every number from 1 to 35 between EN_ACHIEVE_TYPE_MIN (0) and
		/// EN_ACHIEVE_TYPE_MAX (36). Race triples run in the order mortal, deva, beast: WIN 1/2/3,
		/// OWN_CARD 9/10/11, KILL 14/15/16 and USE_SKILL 20/21/22.
		/// </summary>
		public const int EN_ACHIEVE_TYPE_3V3_REACH_SESSION = 13; 
		public const int EN_ACHIEVE_TYPE_DAILY_CHAPTER_WIN_ALL = 35; 
		/// <summary>
		/// The two holiday map pairs are adjacent, ENTER 29 / MVP 30 and ENTER 31 / MVP 32, so MVP
		/// = ENTER + 1 in both.
		/// </summary>
		public const int EN_ACHIEVE_TYPE_ENTER_CHRISTMAS_MAP_NUM = 31; 
		public const int EN_ACHIEVE_TYPE_ENTER_HALLOWEEN_MAP_NUM = 29; 
		public const int EN_ACHIEVE_TYPE_FINISH_ACADEMY_NUM = 28; 
		public const int EN_ACHIEVE_TYPE_FRIEND_NUM = 23; 
		/// <summary>
		/// The two champ modes are spaced differently. MIX_BATTLE has WIN 24 and 5WIN 25, while
		/// GOLD has WIN 33 and 5WIN 34; both pairs are adjacent but far from each other.
		/// </summary>
		public const int EN_ACHIEVE_TYPE_GET_5WIN_IN_CHAMP_GOLD = 34; 
		public const int EN_ACHIEVE_TYPE_GET_5WIN_IN_CHAMP_MIX_BATTLE = 25; 
		public const int EN_ACHIEVE_TYPE_GET_MVP_IN_MACHINE = 6; 
		public const int EN_ACHIEVE_TYPE_GET_MVP_IN_NORMAL = 4; 
		public const int EN_ACHIEVE_TYPE_GET_MVP_IN_RANK = 5; 
		public const int EN_ACHIEVE_TYPE_INVIT_FRIEND_NUM = 8; 
		public const int EN_ACHIEVE_TYPE_KILL_NUM_BY_BEAST = 16; 
		public const int EN_ACHIEVE_TYPE_KILL_NUM_BY_DEVA = 15; 
		public const int EN_ACHIEVE_TYPE_KILL_NUM_BY_MORTAL = 14; 
		public const int EN_ACHIEVE_TYPE_MAX = 36; 
		public const int EN_ACHIEVE_TYPE_MIN = 0; 
		public const int EN_ACHIEVE_TYPE_MVP_IN_CHRISTMAS_MAP_NUM = 32; 
		public const int EN_ACHIEVE_TYPE_MVP_IN_HALLOWEEN_MAP_NUM = 30; 
		public const int EN_ACHIEVE_TYPE_OWN_BEAST_CARD = 11; 
		public const int EN_ACHIEVE_TYPE_OWN_DEVA_CARD = 10; 
		public const int EN_ACHIEVE_TYPE_OWN_MORTAL_CARD = 9; 
		public const int EN_ACHIEVE_TYPE_OWN_RUNE_NUM = 19; 
		public const int EN_ACHIEVE_TYPE_ROLE_LEVEL = 17; 
		public const int EN_ACHIEVE_TYPE_RUNE_MAX_LEVEL = 18; 
		public const int EN_ACHIEVE_TYPE_THEATER_LEVEL = 26; 
		public const int EN_ACHIEVE_TYPE_TRAIN_BATTLE_NUM = 7; 
		public const int EN_ACHIEVE_TYPE_USE_BEAST_SKILL = 22; 
		public const int EN_ACHIEVE_TYPE_USE_DEVA_SKILL = 21; 
		public const int EN_ACHIEVE_TYPE_USE_MORTAL_SKILL = 20; 
		/// <summary>
		/// The mortal-deva-beast order differs from ERACE (DEVA 1, MORTAL 2, BEAST 3). Adding an
		/// ERACE value to a triple's base therefore does not land on the matching race: base 0 +
		/// ERACE_DEVA gives 1, which is WIN_BATTLE_BY_MORTAL.
		/// </summary>
		public const int EN_ACHIEVE_TYPE_WIN_BATTLE_BY_BEAST = 3; 
		public const int EN_ACHIEVE_TYPE_WIN_BATTLE_BY_DEVA = 2; 
		public const int EN_ACHIEVE_TYPE_WIN_BATTLE_BY_MORTAL = 1; 
		public const int EN_ACHIEVE_TYPE_WIN_IN_CHAMP_GOLD = 33; 
		public const int EN_ACHIEVE_TYPE_WIN_IN_CHAMP_MIX_BATTLE = 24; 
		public const int EN_ACHIEVE_TYPE_WIN_IN_THEATER_BATTLE = 27; 

		//-------------------------------
		// 活动类型
		//-------------------------------
		public const int EN_ACTIVITY_NEXT_DAY_LOGIN_DISPLAY = 11; 
		/// <summary>
		/// Activity types fill 1 to 13 between EN_ACTIVITY_TYPE_MIN (0) and EN_ACTIVITY_TYPE_MAX
		/// (14). EN_ACTIVITY_NEXT_DAY_LOGIN_DISPLAY lacks the TYPE infix but is one of them, at 11,
		/// so a search for EN_ACTIVITY_TYPE_ misses it.
		/// </summary>
		public const int EN_ACTIVITY_TYPE_CHRISTMAS = 6; 
		public const int EN_ACTIVITY_TYPE_CHRISTMAS_TASK = 8; 
		public const int EN_ACTIVITY_TYPE_CHUNJIE = 9; 
		public const int EN_ACTIVITY_TYPE_FESTIVAL = 2; 
		public const int EN_ACTIVITY_TYPE_FIRST_PAY = 12; 
		public const int EN_ACTIVITY_TYPE_FIRST_WIN = 3; 
		public const int EN_ACTIVITY_TYPE_GIF = 10; 
		public const int EN_ACTIVITY_TYPE_HALLOWEEN = 4; 
		public const int EN_ACTIVITY_TYPE_LIMIT = 1; 
		/// <summary>
		/// This is the exclusive bound; the next free activity type is 14.
		/// </summary>
		public const int EN_ACTIVITY_TYPE_MAX = 14; 
		public const int EN_ACTIVITY_TYPE_MIN = 0; 
		public const int EN_ACTIVITY_TYPE_SHOP = 7; 
		public const int EN_ACTIVITY_TYPE_SHOP_DISCOUNT = 13; 
		public const int EN_ACTIVITY_TYPE_SHOW = 5; 

		//-------------------------------
		// 战斗配置
		//-------------------------------
		public const int EN_ALIVE_UNIT_LIMIT = 53; 
		/// <summary>
		/// The army-belong entries take 24 to 30, and EN_ALIVE_UNIT_LIMIT takes 53. Together with
		/// EN_BATTLE_UNIT_REDUCE_PAY (31), the surrender and remove-player entries (32–42) and the
		/// tips entries (43–52), these battle settings fill 24 to 53 with no repeats.
		/// </summary>
		public const int EN_ARMY_BELONG_AIR_HEIGHT_SCALE = 28; 
		public const int EN_ARMY_BELONG_BORN_DIST = 25; 
		public const int EN_ARMY_BELONG_CLICK_DIST = 26; 
		/// <summary>
		/// FLAG_MAX is 24, the lowest value in the army-belong run. Despite its name it does not
		/// bound the others numerically.
		/// </summary>
		public const int EN_ARMY_BELONG_FLAG_MAX = 24; 
		public const int EN_ARMY_BELONG_FOOT_CIRCLE_SCALE = 29; 
		public const int EN_ARMY_BELONG_LAND_HEIGHT_SCALE = 27; 
		public const int EN_ARMY_BELONG_UISCALE_MIN = 30; 

		//-------------------------------
		// 宝箱类型
		//-------------------------------
		public const int EN_AWARDBOXTYPE_CHAMP_1 = 4; 
		/// <summary>
		/// CHAMP_n equals n + 3 for n from 1 to 4, so CHAMP_1 is 4 and CHAMP_4 is 7. The other box
		/// types follow on from 8.
		/// </summary>
		public const int EN_AWARDBOXTYPE_CHAMP_2 = 5; 
		public const int EN_AWARDBOXTYPE_CHAMP_3 = 6; 
		public const int EN_AWARDBOXTYPE_CHAMP_4 = 7; 
		public const int EN_AWARDBOXTYPE_CHRISTMAS = 23; 
		public const int EN_AWARDBOXTYPE_CHUNJIE = 24; 
		public const int EN_AWARDBOXTYPE_DIAMOND = 2; 
		public const int EN_AWARDBOXTYPE_FREE = 3; 
		public const int EN_AWARDBOXTYPE_HALLOWEEN = 22; 
		/// <summary>
		/// LEVEL_n equals n + 7 for n from 1 to 10, so LEVEL_1 is 8 and LEVEL_10 is 17. The
		/// alphabetical listing puts LEVEL_10 before LEVEL_2.
		/// </summary>
		public const int EN_AWARDBOXTYPE_LEVEL_1 = 8; 
		public const int EN_AWARDBOXTYPE_LEVEL_10 = 17; 
		public const int EN_AWARDBOXTYPE_LEVEL_2 = 9; 
		public const int EN_AWARDBOXTYPE_LEVEL_3 = 10; 
		public const int EN_AWARDBOXTYPE_LEVEL_4 = 11; 
		public const int EN_AWARDBOXTYPE_LEVEL_5 = 12; 
		public const int EN_AWARDBOXTYPE_LEVEL_6 = 13; 
		public const int EN_AWARDBOXTYPE_LEVEL_7 = 14; 
		public const int EN_AWARDBOXTYPE_LEVEL_8 = 15; 
		public const int EN_AWARDBOXTYPE_LEVEL_9 = 16; 
		public const int EN_AWARDBOXTYPE_MATCH_NORMAL = 18; 
		public const int EN_AWARDBOXTYPE_MATCH_RANK = 19; 
		/// <summary>
		/// Box types 1 to 25 are all named, but EN_AWARDBOXTYPE_MAX is 71. Values 26 to 70
		/// therefore pass a v &lt; MAX check even though none of them has a name here.
		/// </summary>
		public const int EN_AWARDBOXTYPE_MAX = 71; 
		public const int EN_AWARDBOXTYPE_MIN = 0; 
		public const int EN_AWARDBOXTYPE_MONEY = 1; 
		public const int EN_AWARDBOXTYPE_RUNE = 21; 
		public const int EN_AWARDBOXTYPE_SKILL_SKIN = 25; 
		public const int EN_AWARDBOXTYPE_THEATER = 20; 

		//-------------------------------
		// 奖品类型
		//-------------------------------
		public const int EN_AWARD_TYPE_ACTIVE_POINT = 17; 
		/// <summary>
		/// Award types fill 1 to 21 between MIN 0 and MAX 22. This numbering is separate from
		/// AWARD_TYPE_* near the top: here EXP is 1 and GOLD 2, while there GOLD is 1 and DIAMOND
		/// 2, so the two sets cannot be mixed by value.
		/// </summary>
		public const int EN_AWARD_TYPE_ACTIVITY_MONEY = 15; 
		public const int EN_AWARD_TYPE_BASE_SKIN = 21; 
		public const int EN_AWARD_TYPE_CARD = 5; 
		public const int EN_AWARD_TYPE_CHAMP_MONEY = 13; 
		public const int EN_AWARD_TYPE_CHRISTMAS_MONEY = 16; 
		/// <summary>
		/// The currency awards take 13–16, 18 and 20: CHAMP 13, HALLOWEEN 14, ACTIVITY 15,
		/// CHRISTMAS 16, COUPON 18, CHUNJIE 20. Non-money awards are interleaved at 17, 19 and 21.
		/// </summary>
		public const int EN_AWARD_TYPE_CHUNJIE_MONEY = 20; 
		public const int EN_AWARD_TYPE_COUPON_MONEY = 18; 
		/// <summary>
		/// DIAMOND is 3 here, while EN_MONEYTYPE_DIAMOND and MONEY_DIAMOND are both 2. Turning an
		/// award type into a money type needs an explicit mapping, not the raw number.
		/// </summary>
		public const int EN_AWARD_TYPE_DIAMOND = 3; 
		public const int EN_AWARD_TYPE_EXICO = 11; 
		public const int EN_AWARD_TYPE_EXP = 1; 
		public const int EN_AWARD_TYPE_GOLD = 2; 
		public const int EN_AWARD_TYPE_HALLOWEEN_MONEY = 14; 
		public const int EN_AWARD_TYPE_ICO = 8; 
		public const int EN_AWARD_TYPE_MAX = 22; 
		public const int EN_AWARD_TYPE_MIN = 0; 
		public const int EN_AWARD_TYPE_RUNE = 6; 
		public const int EN_AWARD_TYPE_SKILL = 7; 
		public const int EN_AWARD_TYPE_SKILL_SKIN = 19; 
		public const int EN_AWARD_TYPE_SKIN = 12; 
		public const int EN_AWARD_TYPE_TECHPOINT = 9; 
		public const int EN_AWARD_TYPE_TICKETS = 10; 
		public const int EN_AWARD_TYPE_WARE = 4; 

		//-------------------------------
		// 战斗结果
		//-------------------------------
		public const int EN_BATTLERESULTTYPE_LOSE = 3; 
		/// <summary>
		/// Results 1 and 2 are wins and 3 and 4 are losses, each as a plain then an MVP variant,
		/// between MIN 0 and MAX 5. The test r &gt;= WIN &amp;&amp; r &lt;= WIN_MVP detects a win
		/// either way, and the even values are the MVP variants.
		/// </summary>
		public const int EN_BATTLERESULTTYPE_LOSE_MVP = 4; 
		public const int EN_BATTLERESULTTYPE_MAX = 5; 
		public const int EN_BATTLERESULTTYPE_MIN = 0; 
		public const int EN_BATTLERESULTTYPE_WIN = 1; 
		public const int EN_BATTLERESULTTYPE_WIN_MVP = 2; 

		//-------------------------------
		// 战斗聊天类型
		//-------------------------------
		public const int EN_BATTLE_CHAT_EDIT = 2; 
		public const int EN_BATTLE_CHAT_ICON = 1; 
		public const int EN_BATTLE_CHAT_MAP = 3; 
		public const int EN_BATTLE_CHAT_TEXT = 0; 
		/// <summary>
		/// This is not a chat kind. Its value 31 continues the 24–53 battle-setting run, between
		/// the army-belong entries (24–30) and the surrender entries (32 and up).
		/// </summary>
		public const int EN_BATTLE_UNIT_REDUCE_PAY = 31; 

		//-------------------------------
		// BP规则
		//-------------------------------
		public const int EN_BP_RULE_ADVANCE = 3; 
		/// <summary>
		/// The BP rules are NONE 0, LOW 1, NORMAL 2 and ADVANCE 3. The matching room flags equal 4
		/// &lt;&lt; rule: LOW → 8 (ROOM_PROP_WITH_BAN_LOW), NORMAL → 16, ADVANCE → 32. NONE gives
		/// 4, a bit that no ROOM_PROP name uses.
		/// </summary>
		public const int EN_BP_RULE_LOW = 1; 
		public const int EN_BP_RULE_NONE = 0; 
		public const int EN_BP_RULE_NORMAL = 2; 

		//-------------------------------
		// EN_CFGTYPE 系统配置
		//-------------------------------
		public const int EN_CFGTYPE_AFK_MINERAL_EXT = 176; 
		/// <summary>
		/// These are configuration keys, not configuration values: each name selects an entry whose
		/// actual number is held elsewhere. Keys go up to 264, with EN_CFGTYPE_MAX (265) as the
		/// exclusive bound and EN_CFGTYPE_MIN (0) below. Many numbers in between have no name here.
		/// </summary>
		public const int EN_CFGTYPE_AFK_MINERAL_PROCENT = 175; 
		public const int EN_CFGTYPE_AI_ACTOR_ENTER_THINK_TIME = 111; 
		public const int EN_CFGTYPE_AI_ACTOR_IDLE_SWITCH_RACE_PROB_PERCENT = 232; 
		public const int EN_CFGTYPE_AI_ACTOR_IDLE_SWITCH_SKILL_PROB_PERCENT = 233; 
		public const int EN_CFGTYPE_AI_ACTOR_READY_THINK_TIME_MAX = 127; 
		/// <summary>
		/// Key numbers do not follow the meaning of the setting. READY_THINK_TIME_MIN is key 110
		/// and its MAX is key 127, with other keys in between, so neither key bounds the other.
		/// Several other MIN/MAX pairs below work the same way.
		/// </summary>
		public const int EN_CFGTYPE_AI_ACTOR_READY_THINK_TIME_MIN = 110; 
		/// <summary>
		/// The AI position-change keys are adjacent: 248 for MIN_TIME, 249 for MAX_TIME and 250 for
		/// REJECT_PROB.
		/// </summary>
		public const int EN_CFGTYPE_AI_CHANGE_POS_REJECT_PROB = 250; 
		public const int EN_CFGTYPE_AI_CHANGE_POS_THINK_MAX_TIME = 249; 
		public const int EN_CFGTYPE_AI_CHANGE_POS_THINK_MIN_TIME = 248; 
		public const int EN_CFGTYPE_BATTLE_AI_LOADING_STEP = 112; 
		public const int EN_CFGTYPE_BATTLE_AWARDGOLD_CD = 102; 
		public const int EN_CFGTYPE_BATTLE_OFFLINE_LONG_TIME = 43; 
		public const int EN_CFGTYPE_CARD_OPEN_BUYSHOW_TIME_COUNT = 162; 
		public const int EN_CFGTYPE_CARD_PAGE_CONV_DIAMOND = 154; 
		public const int EN_CFGTYPE_CARD_PART_REMAIN_NUM = 134; 
		/// <summary>
		/// The champ keys cluster at 74–75 and 81–89, with the SEASON_RESERVE keys at 156–157 and
		/// RAND_STONE_LEVEL at 255. The card percent trio runs LOW 81, MID 82, HIG 83.
		/// </summary>
		public const int EN_CFGTYPE_CHAMP_FEE_PERCENT = 84; 
		public const int EN_CFGTYPE_CHAMP_FREE_JOIN_CD = 85; 
		public const int EN_CFGTYPE_CHAMP_FREE_JOIN_NUM = 86; 
		public const int EN_CFGTYPE_CHAMP_HIG_CARD_PERCENT = 83; 
		public const int EN_CFGTYPE_CHAMP_JOIN_END_TIME_TIPS = 88; 
		public const int EN_CFGTYPE_CHAMP_LOW_CARD_PERCENT = 81; 
		public const int EN_CFGTYPE_CHAMP_MAX_JOIN_NUM_IN_SEASON = 87; 
		public const int EN_CFGTYPE_CHAMP_MID_CARD_PERCENT = 82; 
		public const int EN_CFGTYPE_CHAMP_PLAY_END_TIME_TIPS = 89; 
		public const int EN_CFGTYPE_CHAMP_RAND_STONE_LEVEL = 255; 
		public const int EN_CFGTYPE_CHAMP_SEASON_PERIOD_MONTH_NUM = 75; 
		public const int EN_CFGTYPE_CHAMP_SEASON_RESERVE_JOIN_TIME = 156; 
		public const int EN_CFGTYPE_CHAMP_SEASON_RESERVE_MATCH_TIME = 157; 
		public const int EN_CFGTYPE_CHAMP_SEASON_START_TIME = 74; 
		public const int EN_CFGTYPE_CHANGENAME_TIMEGAP = 12; 
		/// <summary>
		/// The credit keys are INIT 54, MIN 55 and MAX 56, adjacent and in that order.
		/// </summary>
		public const int EN_CFGTYPE_CREDIT_INIT_VALUE = 54; 
		public const int EN_CFGTYPE_CREDIT_MAX_VALUE = 56; 
		public const int EN_CFGTYPE_CREDIT_MIN_VALUE = 55; 
		/// <summary>
		/// The daily chapter keys take 251 and 256 to 264. Key 264 is the highest in the whole
		/// group, one below EN_CFGTYPE_MAX.
		/// </summary>
		public const int EN_CFGTYPE_DAILY_CHAPTER_AWARD_GOLD = 251; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_BASE_COST = 259; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_FINAL_AWARD_FACTOR = 262; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_FINAL_AWARD_MAX = 263; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_FREES_TIMES_SHARE = 258; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_INCREASE_COST = 260; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_MAX_COST = 261; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_MINERAL_RATIO = 256; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_PROCESS_REFRESH_TIME = 264; 
		public const int EN_CFGTYPE_DAILY_CHAPTER_TECH_RATIO = 257; 
		public const int EN_CFGTYPE_DAILY_TASK_CD = 52; 
		public const int EN_CFGTYPE_DIAMOND_CONV_GOLD_NUM = 39; 
		public const int EN_CFGTYPE_FREE_AWARD_BOX_CD = 37; 
		public const int EN_CFGTYPE_FREE_AWARD_BOX_NUM = 38; 
		public const int EN_CFGTYPE_GAME_OPEN_TIME = 131; 
		public const int EN_CFGTYPE_GAME_STOP_TIME = 132; 
		public const int EN_CFGTYPE_GET_THEATER_BATTLE_RESULT_TIMEGAP = 220; 
		/// <summary>
		/// The guard-AI keys come in blocks: RANK 190–197, NORMAL_MATCH 198–201, MIX_BATTLE 245–247
		/// and CHAMP_GOLD 252–254. The last two blocks list MIN_WAIT, MAX_WAIT and then
		/// MAX_PLAYER_LEVEL in rising order, while the RANK block puts MAX_PLAYER_LEVEL first.
		/// </summary>
		public const int EN_CFGTYPE_GUARD_AI_CHAMP_GOLD_MAX_PLAYER_LEVEL = 254; 
		public const int EN_CFGTYPE_GUARD_AI_CHAMP_GOLD_MAX_WAIT_TIME = 253; 
		public const int EN_CFGTYPE_GUARD_AI_CHAMP_GOLD_MIN_WAIT_TIME = 252; 
		public const int EN_CFGTYPE_GUARD_AI_MIX_BATTLE_MAX_PLAYER_LEVEL = 247; 
		public const int EN_CFGTYPE_GUARD_AI_MIX_BATTLE_MAX_WAIT_TIME = 246; 
		public const int EN_CFGTYPE_GUARD_AI_MIX_BATTLE_MIN_WAIT_TIME = 245; 
		public const int EN_CFGTYPE_GUARD_AI_NORMAL_MATCH_AI_FIGHT_NUM = 199; 
		public const int EN_CFGTYPE_GUARD_AI_NORMAL_MATCH_AI_TIME_MAX = 201; 
		public const int EN_CFGTYPE_GUARD_AI_NORMAL_MATCH_AI_TIME_MIN = 200; 
		public const int EN_CFGTYPE_GUARD_AI_NORMAL_MATCH_MAX_PLAYER_LV = 198; 
		public const int EN_CFGTYPE_GUARD_AI_RANK_BP_THINK_TIME_MAX = 193; 
		public const int EN_CFGTYPE_GUARD_AI_RANK_BP_THINK_TIME_MIN = 192; 
		public const int EN_CFGTYPE_GUARD_AI_RANK_DO_NOT_BP_CARD_PROB = 195; 
		public const int EN_CFGTYPE_GUARD_AI_RANK_DO_NOT_BP_SKILL_PROB = 194; 
		public const int EN_CFGTYPE_GUARD_AI_RANK_MAX_AI_FIGHT_NUM = 191; 
		public const int EN_CFGTYPE_GUARD_AI_RANK_MAX_PLAYER_LEVEL = 190; 
		public const int EN_CFGTYPE_GUARD_AI_RANK_WAIT_TIME_MAX = 197; 
		public const int EN_CFGTYPE_GUARD_AI_RANK_WAIT_TIME_MIN = 196; 
		/// <summary>
		/// The guild keys fill 143 to 150, plus SEND_MAIL_MAX_NUM_PER_DAY at 159 and
		/// CAPTAIN_OFFLINE_TRANSFER_TIME at 161.
		/// </summary>
		public const int EN_CFGTYPE_GUILD_APPAY_MAX_NUM = 143; 
		public const int EN_CFGTYPE_GUILD_APPAY_NUM_UPDATE_TIME = 144; 
		public const int EN_CFGTYPE_GUILD_CAPTAIN_OFFLINE_TRANSFER_TIME = 161; 
		public const int EN_CFGTYPE_GUILD_CREATE_MOMEY = 149; 
		public const int EN_CFGTYPE_GUILD_DISMISS_MEMBER_LT = 150; 
		public const int EN_CFGTYPE_GUILD_KICK_NUM_ONEDAY = 147; 
		public const int EN_CFGTYPE_GUILD_KICK_REJOIN_CD = 146; 
		public const int EN_CFGTYPE_GUILD_QUIT_REJOIN_CD = 145; 
		public const int EN_CFGTYPE_GUILD_SEND_MAIL_MAX_NUM_PER_DAY = 159; 
		public const int EN_CFGTYPE_GUILD_VP_NUM = 148; 
		/// <summary>
		/// The Halloween keys are not ordered by meaning: BEGIN_TIME is 235, END_TIME is 231, and
		/// SHOP_EXTAND_TIME is 234.
		/// </summary>
		public const int EN_CFGTYPE_HALLOWEEN_BEGIN_TIME = 235; 
		public const int EN_CFGTYPE_HALLOWEEN_END_TIME = 231; 
		public const int EN_CFGTYPE_HALLOWEEN_SHOP_EXTAND_TIME = 234; 
		/// <summary>
		/// The inform keys fill 137 to 142, with the SOLT and CREDIT settings interleaved: SOLT_MAX
		/// 137, PUNISH 138, CREDIT_MAX 139, CREDIT_ADD 140, SOLT_DEC 141, FULL_GOLD_EXT 142.
		/// </summary>
		public const int EN_CFGTYPE_INFORM_CREDIT_ADD_NUM = 140; 
		public const int EN_CFGTYPE_INFORM_CREDIT_FULL_GOLD_EXT = 142; 
		public const int EN_CFGTYPE_INFORM_CREDIT_MAX_NUM = 139; 
		public const int EN_CFGTYPE_INFORM_SOLT_DEC_NUM = 141; 
		public const int EN_CFGTYPE_INFORM_SOLT_MAX_NUM = 137; 
		public const int EN_CFGTYPE_INFORM_SOLT_PUNISH_TIME = 138; 
		public const int EN_CFGTYPE_INIT_CARDBOOK_NUM_PER_RACE = 152; 
		public const int EN_CFGTYPE_LATEST_WAIT_TIME_WEIGHT = 128; 
		public const int EN_CFGTYPE_MACHINE_WAIT_TIME_MAX = 130; 
		public const int EN_CFGTYPE_MACHINE_WAIT_TIME_MIN = 129; 
		/// <summary>
		/// The match-AI wait keys pair a MIN at 115–117 with a MAX at 124–126, in the same case
		/// order: 1ST 115/124, WIN 116/125, LOST 117/126. So the MAX key is the MIN key + 9.
		/// </summary>
		public const int EN_CFGTYPE_MATCH_AI_1ST_WAIT_TIME_MAX = 124; 
		public const int EN_CFGTYPE_MATCH_AI_1ST_WAIT_TIME_MIN = 115; 
		public const int EN_CFGTYPE_MATCH_AI_DEFAULT_NAME_PROB = 118; 
		public const int EN_CFGTYPE_MATCH_AI_LOST_WAIT_TIME_MAX = 126; 
		public const int EN_CFGTYPE_MATCH_AI_LOST_WAIT_TIME_MIN = 117; 
		public const int EN_CFGTYPE_MATCH_AI_MAX_PLAYER_LEVEL = 121; 
		/// <summary>
		/// The player-level float keys are FRIEND 122 and ENEMY 123. MAX_PLAYER_LEVEL is 121,
		/// directly before them.
		/// </summary>
		public const int EN_CFGTYPE_MATCH_AI_PLAYER_ENEMY_LEVEL_FLOAT = 123; 
		public const int EN_CFGTYPE_MATCH_AI_PLAYER_FRIEND_LEVEL_FLOAT = 122; 
		public const int EN_CFGTYPE_MATCH_AI_WIN_WAIT_TIME_MAX = 125; 
		public const int EN_CFGTYPE_MATCH_AI_WIN_WAIT_TIME_MIN = 116; 
		public const int EN_CFGTYPE_MATCH_AVG_WAIT_TIME_BASE = 177; 
		public const int EN_CFGTYPE_MATCH_BAN_OP_TIME = 30; 
		public const int EN_CFGTYPE_MATCH_BAN_SELECT_OP_TIME = 31; 
		public const int EN_CFGTYPE_MATCH_ELO_FORMAL_K = 21; 
		public const int EN_CFGTYPE_MATCH_ELO_MAX = 236; 
		public const int EN_CFGTYPE_MATCH_FRIEND_LOCK_REFACTOR_TIME_MIN = 178; 
		public const int EN_CFGTYPE_MATCH_FRIEND_REFACTOR_SEARCH_DEPTH = 181; 
		public const int EN_CFGTYPE_MATCH_FRIEND_REFACTOR_SEARCH_WIDTH = 183; 
		public const int EN_CFGTYPE_MATCH_FRIEND_WAIT_LONG_MIN_TIME = 182; 
		public const int EN_CFGTYPE_MATCH_FRIEND_WAIT_LONG_TEAM_MAX = 179; 
		public const int EN_CFGTYPE_MATCH_FRIEND_WAIT_TIME_MAX = 180; 
		/// <summary>
		/// The newbie-guard keys do not step with team size: 1V1 is 76, 3V3 is 77 and 2V2 is 206.
		/// The key cannot be computed from the mode number.
		/// </summary>
		public const int EN_CFGTYPE_MATCH_GUARD_NEWBIE_1V1 = 76; 
		public const int EN_CFGTYPE_MATCH_GUARD_NEWBIE_2V2 = 206; 
		public const int EN_CFGTYPE_MATCH_GUARD_NEWBIE_3V3 = 77; 
		public const int EN_CFGTYPE_MATCH_NORMAL_INIT_ELO = 20; 
		public const int EN_CFGTYPE_MATCH_NORMAL_MATCHING_OBJ_NUM = 151; 
		public const int EN_CFGTYPE_MATCH_NORMAL_TIMEOUT_MAX = 120; 
		public const int EN_CFGTYPE_MATCH_NORMAL_TIMEOUT_MIN = 119; 
		public const int EN_CFGTYPE_MATCH_OK_ENTERTIME = 33; 
		public const int EN_CFGTYPE_MATCH_RANK_SEASON_PERIOD_MONTH_NUM = 73; 
		public const int EN_CFGTYPE_MATCH_RANK_SEASON_START_TIME = 72; 
		public const int EN_CFGTYPE_MATCH_SAME_THEATER_GUARD_TIME = 218; 
		public const int EN_CFGTYPE_MATCH_SELECT_OP_TIME = 32; 
		public const int EN_CFGTYPE_MATCH_TEAM_MAX_FRIEND_SECTION_GROUP_DIFF = 71; 
		public const int EN_CFGTYPE_MATCH_TEAM_MAX_FRIEND_SECTION_GROUP_HIGH_STARS_DIFF = 158; 
		public const int EN_CFGTYPE_MAX = 265; 
		public const int EN_CFGTYPE_MAX_BATTLE_AWARDGOLD_ONEWEEK = 101; 
		public const int EN_CFGTYPE_MAX_CARDBOOK_NUM_PER_RACE = 45; 
		public const int EN_CFGTYPE_MAX_CARD_ARMY_NUM = 17; 
		public const int EN_CFGTYPE_MAX_CARD_CONVERT_NUM = 18; 
		public const int EN_CFGTYPE_MAX_CARD_SACR_NUM = 22; 
		public const int EN_CFGTYPE_MAX_POPU_NUM = 100; 
		public const int EN_CFGTYPE_MILITARY_RANK_BASE_LEVEL = 135; 
		public const int EN_CFGTYPE_MIN = 0; 
		public const int EN_CFGTYPE_MOUSE_UNIT_TIPS_DELAY_TIME = 44; 
		/// <summary>
		/// The neutral-open minimum levels 3, 4 and 5 use keys 207, 208 and 209, which is 204 +
		/// level.
		/// </summary>
		public const int EN_CFGTYPE_NEUTRAL_OPEN_MIN_LEVEL_3 = 207; 
		public const int EN_CFGTYPE_NEUTRAL_OPEN_MIN_LEVEL_4 = 208; 
		public const int EN_CFGTYPE_NEUTRAL_OPEN_MIN_LEVEL_5 = 209; 
		public const int EN_CFGTYPE_NEW_ROLE_SIGN_IN_TIME_LIMIT = 219; 
		public const int EN_CFGTYPE_NEW_ROLE_SIGN_IN_TIME_LIMIT_BEGIN_TIME = 229; 
		public const int EN_CFGTYPE_PERFORMANCE_SHOW_TIME = 244; 
		/// <summary>
		/// The punishment keys are MATCH_START 34, FIRST 35, MORE 36, MACHINE_START 40 and MORE_L3
		/// 133.
		/// </summary>
		public const int EN_CFGTYPE_PUNISH_TIME_FIRST = 35; 
		public const int EN_CFGTYPE_PUNISH_TIME_MACHINE_START = 40; 
		public const int EN_CFGTYPE_PUNISH_TIME_MATCH_START = 34; 
		public const int EN_CFGTYPE_PUNISH_TIME_MORE = 36; 
		public const int EN_CFGTYPE_PUNISH_TIME_MORE_L3 = 133; 
		/// <summary>
		/// The default race skills use key = 162 + 3 × race + slot, with race 1–3 and slot A 0, B
		/// 1, C 2. So RACE2 skill B is 162 + 6 + 1 = 169, and RACE3 skill C is 162 + 9 + 2 = 173.
		/// </summary>
		public const int EN_CFGTYPE_RACE1_DEFAULT_SKILL_A = 165; 
		public const int EN_CFGTYPE_RACE1_DEFAULT_SKILL_B = 166; 
		public const int EN_CFGTYPE_RACE1_DEFAULT_SKILL_C = 167; 
		public const int EN_CFGTYPE_RACE2_DEFAULT_SKILL_A = 168; 
		public const int EN_CFGTYPE_RACE2_DEFAULT_SKILL_B = 169; 
		public const int EN_CFGTYPE_RACE2_DEFAULT_SKILL_C = 170; 
		public const int EN_CFGTYPE_RACE3_DEFAULT_SKILL_A = 171; 
		public const int EN_CFGTYPE_RACE3_DEFAULT_SKILL_B = 172; 
		public const int EN_CFGTYPE_RACE3_DEFAULT_SKILL_C = 173; 
		public const int EN_CFGTYPE_RAND_SHOP_REFRESH_TIME = 53; 
		/// <summary>
		/// The rank-match AI keys are FIGHT_NUM_MAX 224, then friend IQ MIN 225 and MAX 226, then
		/// enemy IQ MIN 227 and MAX 228.
		/// </summary>
		public const int EN_CFGTYPE_RANK_MATCH_AI_ENEMY_IQ_MAX = 228; 
		public const int EN_CFGTYPE_RANK_MATCH_AI_ENEMY_IQ_MIN = 227; 
		public const int EN_CFGTYPE_RANK_MATCH_AI_FIGHT_NUM_MAX = 224; 
		public const int EN_CFGTYPE_RANK_MATCH_AI_FIREND_IQ_MAX = 226; 
		public const int EN_CFGTYPE_RANK_MATCH_AI_FIREND_IQ_MIN = 225; 
		public const int EN_CFGTYPE_RANK_MATCH_END_TIME = 42; 
		public const int EN_CFGTYPE_RANK_MATCH_POOL_SEPERATE_SECTION_GROUP = 174; 
		public const int EN_CFGTYPE_RANK_MATCH_START_TIME = 41; 
		public const int EN_CFGTYPE_RANK_MATCH_TEAM_SECTION_GROUP_USE_MAX = 136; 
		public const int EN_CFGTYPE_RANK_SECTUON_MAX_ID = 160; 
		public const int EN_CFGTYPE_ROOM_CHANGE_POSITION_CD = 155; 
		public const int EN_CFGTYPE_ROOM_KICK_JOIN_CD = 46; 
		public const int EN_CFGTYPE_RUNE_PAGE_CONV_DIAMOND = 153; 
		public const int EN_CFGTYPE_RUNE_PAGE_INIT_NUM = 16; 
		public const int EN_CFGTYPE_RUNE_PAGE_MAX_NUM = 14; 
		/// <summary>
		/// The season ELO keys are CUT MIN 202, CUT MAX 203, COMPR MIN 204 and COMPR MAX 205.
		/// </summary>
		public const int EN_CFGTYPE_SEASON_ELO_COMPR_MAX = 205; 
		public const int EN_CFGTYPE_SEASON_ELO_COMPR_MIN = 204; 
		public const int EN_CFGTYPE_SEASON_ELO_CUT_MAX = 203; 
		public const int EN_CFGTYPE_SEASON_ELO_CUT_MIN = 202; 
		public const int EN_CFGTYPE_SKIN_CONV_DIAMOND_NUM = 210; 
		public const int EN_CFGTYPE_SKIN_CONV_RUNE_NUM = 164; 
		public const int EN_CFGTYPE_SKIN_OPEN_TIME_COUNT = 163; 
		/// <summary>
		/// The subscription keys are ADD_EXP_PERCENT 214, ADD_GOLD_PERCENT 215, ADD_DIAMOND_ADAY
		/// 216, ADD_BOX_NUM 217 and CONV_TICKETS_NUM 237.
		/// </summary>
		public const int EN_CFGTYPE_SUBSCRIBE_ADD_BOX_NUM = 217; 
		public const int EN_CFGTYPE_SUBSCRIBE_ADD_DIAMOND_ADAY = 216; 
		public const int EN_CFGTYPE_SUBSCRIBE_ADD_EXP_PERCENT = 214; 
		public const int EN_CFGTYPE_SUBSCRIBE_ADD_GOLD_PERCENT = 215; 
		public const int EN_CFGTYPE_SUBSCRIBE_CONV_TICKETS_NUM = 237; 
		/// <summary>
		/// The test-activity keys are MAX_DIAMOND 47, then MATCH_WIN 48, MATCH_FAIL 49, RANK_WIN 50
		/// and RANK_FAIL 51. The matching system-mail types are each 47 lower:
		/// EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_MATCH_WIN_DIAMOND is 1 and RANK_FAIL_DIAMOND is 4.
		/// </summary>
		public const int EN_CFGTYPE_TEST_ACTIVITY_MATCH_FAIL_DIAMOND = 49; 
		public const int EN_CFGTYPE_TEST_ACTIVITY_MATCH_WIN_DIAMOND = 48; 
		public const int EN_CFGTYPE_TEST_ACTIVITY_MAX_DIAMOND = 47; 
		public const int EN_CFGTYPE_TEST_ACTIVITY_RANK_FAIL_DIAMOND = 51; 
		public const int EN_CFGTYPE_TEST_ACTIVITY_RANK_WIN_DIAMOND = 50; 
		/// <summary>
		/// The theater keys are spread over 211–213, 218, 220–223 and 230. The point ratio pair is
		/// HIGHT 222 and LOWER 223.
		/// </summary>
		public const int EN_CFGTYPE_THEATER_BATTLE_POINT_RATIO_HIGHT = 222; 
		public const int EN_CFGTYPE_THEATER_BATTLE_POINT_RATIO_LOWER = 223; 
		public const int EN_CFGTYPE_THEATER_BATTLE_RESULT_KEEP_TIME = 221; 
		public const int EN_CFGTYPE_THEATER_MODIFY_EXAMINE_TIME_LIMIT = 213; 
		public const int EN_CFGTYPE_THEATER_MODIFY_LIMIT = 212; 
		public const int EN_CFGTYPE_THEATER_POINT_CONV_EXP_PROCENT = 211; 
		public const int EN_CFGTYPE_THEATER_WINRATE_RANK_MIN_BATTLE_NUM = 230; 
		/// <summary>
		/// The threaten keys fill 238 to 243: SHOW_TIME 238, WEIGHT_A 239, WEIGHT_B 240, START_WAVE
		/// 241, INTERVAL_WAVE 242, DMG_THRESHOLD 243.
		/// </summary>
		public const int EN_CFGTYPE_THREATEN_DATA_DMG_THRESHOLD = 243; 
		public const int EN_CFGTYPE_THREATEN_DATA_INTERVAL_WAVE = 242; 
		public const int EN_CFGTYPE_THREATEN_DATA_START_WAVE = 241; 
		public const int EN_CFGTYPE_THREATEN_DATA_WEIGHT_A = 239; 
		public const int EN_CFGTYPE_THREATEN_DATA_WEIGHT_B = 240; 
		public const int EN_CFGTYPE_THREATEN_SHOW_TIME = 238; 
		/// <summary>
		/// The warrior-point keys fill 57 to 70. CW2 to CW5PLUS are 57–60 and BR1st to BR3rd are
		/// 61–63, followed by ENEMY_STRONG 64, PICK_ESCAPE 65–66, UPGRADE_PICK_ESCAPE 67, HANG 68,
		/// UPGRADE_HANG 69 and NO_HANG 70.
		/// </summary>
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_BR1st = 61; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_BR2nd = 62; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_BR3rd = 63; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_CW2 = 57; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_CW3 = 58; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_CW4 = 59; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_CW5PLUS = 60; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_ENEMY_STRONG = 64; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_HANG = 68; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_NO_HANG = 70; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_PICK_ESCAPE_1st = 65; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_PICK_ESCAPE_2nd_PLUS = 66; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_UPGRADE_HANG = 69; 
		public const int EN_CFGTYPE_WARRIOR_POINT_CHG_UPGRADE_PICK_ESCAPE = 67; 
		/// <summary>
		/// WOODTEST is key 11, the lowest named key in the group.
		/// </summary>
		public const int EN_CFGTYPE_WOODTEST = 11; 

		//-------------------------------
		// EN_GAMECFG 游戏配置
		//-------------------------------
		public const int EN_GAMECFG_CHAMP_DESERT_RANDOM_RUNE_TIME = 118; 
		/// <summary>
		/// These game configuration keys are numbered separately from EN_CFGTYPE. The highest named
		/// key is 118 while EN_GAMECFG_MAX is 180, so 119 to 179 pass a v &lt; MAX check without
		/// having a name here.
		/// </summary>
		public const int EN_GAMECFG_EVILE_POWER_UP = 23; 
		public const int EN_GAMECFG_GAME_MODE_KILL_GET_MINE_RATIO = 76; 
		public const int EN_GAMECFG_GOLD_MADE_SPEED = 7; 
		/// <summary>
		/// The initial resources are INIT_MINE 1 and INIT_GOLD 2. The mine level costs are Lv1 5
		/// and Lv2 6, and the level-up wave key is 3.
		/// </summary>
		public const int EN_GAMECFG_INIT_GOLD = 2; 
		public const int EN_GAMECFG_INIT_MINE = 1; 
		public const int EN_GAMECFG_INIT_TECH_POINT = 8; 
		public const int EN_GAMECFG_MAX = 180; 
		public const int EN_GAMECFG_MAX_TECH_POINT = 9; 
		public const int EN_GAMECFG_MIN = 0; 
		public const int EN_GAMECFG_MINE_Lv1_COST = 5; 
		/// <summary>
		/// The mine-level rewards pair by level: GIVE_RES is Lv1 82 and Lv2 83, and GIVE_POP is Lv1
		/// 84 and Lv2 85. Within each pair, Lv2 = Lv1 + 1.
		/// </summary>
		public const int EN_GAMECFG_MINE_Lv1_GIVE_POP = 84; 
		public const int EN_GAMECFG_MINE_Lv1_GIVE_RES = 82; 
		public const int EN_GAMECFG_MINE_Lv2_COST = 6; 
		public const int EN_GAMECFG_MINE_Lv2_GIVE_POP = 85; 
		public const int EN_GAMECFG_MINE_Lv2_GIVE_RES = 83; 
		public const int EN_GAMECFG_MINE_LvUP_WAVE = 3; 
		public const int EN_GAMECFG_MINE_MADE_CHAMP = 104; 
		public const int EN_GAMECFG_MINE_MADE_CHAMP_MIX = 105; 
		public const int EN_GAMECFG_MINE_MADE_SPEED = 4; 
		public const int EN_GAMECFG_MINE_UPGRADE_MADE_SPEED = 86; 
		public const int EN_GAMECFG_PLAYER_KILL_START_WAVE = 22; 
		public const int EN_GAMECFG_PLAYER_LEVEL_NEED_TIPS = 87; 
		public const int EN_GAMECFG_PLAYER_TIPS_FREQ = 88; 
		public const int EN_GAMECFG_POPULATION_MAX = 21; 
		/// <summary>
		/// The spawn time keys are 101 (base), 102 (CHAMP) and 103 (CHAMP_MIX). The mine-made CHAMP
		/// and CHAMP_MIX keys follow at 104 and 105.
		/// </summary>
		public const int EN_GAMECFG_SPAWN_TIME = 101; 
		public const int EN_GAMECFG_SPAWN_TIME_CHAMP = 102; 
		public const int EN_GAMECFG_SPAWN_TIME_CHAMP_MIX = 103; 
		/// <summary>
		/// TECH_POINT_ADD_NUM is 10, and the per-wave keys follow it: WAVE n is 10 + n for n from 1
		/// to 10, so WAVE1 is 11 and WAVE10 is 20.
		/// </summary>
		public const int EN_GAMECFG_TECH_POINT_ADD_NUM = 10; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE1 = 11; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE10 = 20; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE2 = 12; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE3 = 13; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE4 = 14; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE5 = 15; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE6 = 16; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE7 = 17; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE8 = 18; 
		public const int EN_GAMECFG_TECH_POINT_ADD_WAVE9 = 19; 
		public const int EN_GAMECFG_TECH_POINT_EXP_GOLD_RATIO = 65; 
		public const int EN_GAMECFG_TECH_POINT_EXP_UP_SPEED = 64; 
		/// <summary>
		/// The NEED_EXP keys come in two runs. Level n is 53 + n for n from 1 to 10 (EXP1 54, EXP10
		/// 63), then 55 + n for n from 11 to 20 (EXP11 66, EXP20 75), because 64 and 65 hold
		/// EXP_UP_SPEED and EXP_GOLD_RATIO.
		/// </summary>
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP1 = 54; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP10 = 63; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP11 = 66; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP12 = 67; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP13 = 68; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP14 = 69; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP15 = 70; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP16 = 71; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP17 = 72; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP18 = 73; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP19 = 74; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP2 = 55; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP20 = 75; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP3 = 56; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP4 = 57; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP5 = 58; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP6 = 59; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP7 = 60; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP8 = 61; 
		public const int EN_GAMECFG_TECH_POINT_NEED_EXP9 = 62; 
		public const int EN_GAMECFG_TECH_POINT_RETURN_COST = 79; 
		public const int EN_GAMECFG_TECH_POINT_RETURN_TIME = 80; 
		public const int EN_GAMECFG_TECH_POINT_UP_EFX_PERCENT = 78; 
		public const int EN_GAMECFG_TOWER_LEVEL_UP_WAVE = 81; 
		/// <summary>
		/// The unit grade keys take three levels each, in blocks: HP 89–91, FLIGHT 92–94, DEF
		/// 95–97, RANGE 98–100. Level n of a block is the block's first key + n − 1.
		/// </summary>
		public const int EN_GAMECFG_UNIT_DEF_GRADE_LVL1 = 95; 
		public const int EN_GAMECFG_UNIT_DEF_GRADE_LVL2 = 96; 
		public const int EN_GAMECFG_UNIT_DEF_GRADE_LVL3 = 97; 
		public const int EN_GAMECFG_UNIT_FLIGHT_GRADE_LVL1 = 92; 
		public const int EN_GAMECFG_UNIT_FLIGHT_GRADE_LVL2 = 93; 
		public const int EN_GAMECFG_UNIT_FLIGHT_GRADE_LVL3 = 94; 
		/// <summary>
		/// The upgrade-max keys continue in blocks of three: HP 106–108, then FLIGHT 109–111.
		/// </summary>
		public const int EN_GAMECFG_UNIT_FLIGHT_UPGRADE_MAX_LVL1 = 109; 
		public const int EN_GAMECFG_UNIT_FLIGHT_UPGRADE_MAX_LVL2 = 110; 
		public const int EN_GAMECFG_UNIT_FLIGHT_UPGRADE_MAX_LVL3 = 111; 
		public const int EN_GAMECFG_UNIT_HP_GRADE_LVL1 = 89; 
		public const int EN_GAMECFG_UNIT_HP_GRADE_LVL2 = 90; 
		public const int EN_GAMECFG_UNIT_HP_GRADE_LVL3 = 91; 
		public const int EN_GAMECFG_UNIT_HP_UPGRADE_MAX_LVL1 = 106; 
		public const int EN_GAMECFG_UNIT_HP_UPGRADE_MAX_LVL2 = 107; 
		public const int EN_GAMECFG_UNIT_HP_UPGRADE_MAX_LVL3 = 108; 
		/// <summary>
		/// The performance keys interleave by level: KD level n is 110 + 2n and DMG level n is 111
		/// + 2n. So KD_LVL2 is 114 and DMG_LVL2 is 115.
		/// </summary>
		public const int EN_GAMECFG_UNIT_PERFORMANCE_DMG_LVL1 = 113; 
		public const int EN_GAMECFG_UNIT_PERFORMANCE_DMG_LVL2 = 115; 
		public const int EN_GAMECFG_UNIT_PERFORMANCE_DMG_LVL3 = 117; 
		public const int EN_GAMECFG_UNIT_PERFORMANCE_KD_LVL1 = 112; 
		public const int EN_GAMECFG_UNIT_PERFORMANCE_KD_LVL2 = 114; 
		public const int EN_GAMECFG_UNIT_PERFORMANCE_KD_LVL3 = 116; 
		public const int EN_GAMECFG_UNIT_RANGE_GRADE_LVL1 = 98; 
		public const int EN_GAMECFG_UNIT_RANGE_GRADE_LVL2 = 99; 
		public const int EN_GAMECFG_UNIT_RANGE_GRADE_LVL3 = 100; 
		public const int EN_GAMECFG_WAVE_UNIT_ALL_BE_KILLED_VALID_TIME = 77; 

		//-------------
		// 公会权限
		//-------------
		public const int EN_GUILD_PRVE_APPROVAL = 5; 
		/// <summary>
		/// The privileges are consecutive numbers 1 to 13, not powers of two. Each one names a
		/// single privilege, and they cannot be OR-combined: CHANGE_FLAG (1) | CHANGE_DECL (2)
		/// gives 3, which is DISMISS.
		/// </summary>
		public const int EN_GUILD_PRVE_CHANGE_DECL = 2; 
		public const int EN_GUILD_PRVE_CHANGE_FLAG = 1; 
		public const int EN_GUILD_PRVE_CHANGE_POST = 6; 
		public const int EN_GUILD_PRVE_DISMISS = 3; 
		public const int EN_GUILD_PRVE_DONATE = 11; 
		public const int EN_GUILD_PRVE_INVIT = 8; 
		public const int EN_GUILD_PRVE_KICK = 7; 
		public const int EN_GUILD_PRVE_RANK = 12; 
		public const int EN_GUILD_PRVE_RANK_MATCH = 13; 
		public const int EN_GUILD_PRVE_RECOMD = 9; 
		public const int EN_GUILD_PRVE_SEND_MAIL = 10; 
		public const int EN_GUILD_PRVE_SET_FILTER = 4; 

		//-------------
		// 举报类型
		//-------------
		public const int EN_INFORM_ABUSE = 3; 
		/// <summary>
		/// Report kinds fill 1 to 5 between EN_INFORM_MIN (0) and EN_INFORM_MAX (6). For the first
		/// four, the matching system-mail type is the kind + 12: AFK 1 → 13, CHEATING 2 → 14, ABUSE
		/// 3 → 15, NEGATIVE 4 → 16. DIRTY_WORD (5) has no counterpart, because 17 is
		/// CREDIT_AWARD_GOLD_EXT.
		/// </summary>
		public const int EN_INFORM_AFK = 1; 
		public const int EN_INFORM_CHEATING = 2; 
		public const int EN_INFORM_DIRTY_WORD = 5; 
		public const int EN_INFORM_MAX = 6; 
		public const int EN_INFORM_MIN = 0; 
		public const int EN_INFORM_NEGATIVE = 4; 

		//-------------
		// 界面布局
		//-------------
		public const int EN_LAYOUT_ACTIVITY_GOLD_GUIDE = 23; 
		/// <summary>
		/// Layout ids fill 1 to 34 between EN_LAYOUT_MIN (0) and EN_LAYOUT_MAX (40), leaving 35 to
		/// 39 free under the bound.
		/// </summary>
		public const int EN_LAYOUT_ACTIVITY_RUNE_GUIDE = 25; 
		public const int EN_LAYOUT_ACTIVITY_TASK = 30; 
		public const int EN_LAYOUT_ACTIVITY_UNIT_GUIDE = 24; 
		public const int EN_LAYOUT_CHAMP_GOLD = 16; 
		public const int EN_LAYOUT_CHRISTMAS_SCENE = 31; 
		public const int EN_LAYOUT_CHUNJIE_GIFT = 32; 
		public const int EN_LAYOUT_CHUNJIE_STORE = 34; 
		public const int EN_LAYOUT_DAILY_SINGIN_BOX = 26; 
		public const int EN_LAYOUT_DAILY_SINGIN_NEWBIE = 27; 
		public const int EN_LAYOUT_HERO_DISPLAY_ENTRY = 29; 
		public const int EN_LAYOUT_MATCH_NORMAL = 14; 
		public const int EN_LAYOUT_MATCH_RANK = 15; 
		public const int EN_LAYOUT_MAX = 40; 
		public const int EN_LAYOUT_MIN = 0; 
		public const int EN_LAYOUT_NEWS_MAIN = 28; 
		public const int EN_LAYOUT_NEW_UNIT = 17; 
		public const int EN_LAYOUT_ROLEDATA = 1; 
		public const int EN_LAYOUT_ROLE_ACHI = 5; 
		public const int EN_LAYOUT_ROLE_GUILD = 6; 
		public const int EN_LAYOUT_ROLE_RANK = 4; 
		public const int EN_LAYOUT_ROLE_RUNE = 3; 
		public const int EN_LAYOUT_ROLE_SKILL = 2; 
		public const int EN_LAYOUT_SKILL_SKIN_GIFT = 33; 
		/// <summary>
		/// The store layouts form two runs, RECOM 8 to TICKET 13 and SUBSCRIBE 18 to ACTIVITY 22.
		/// CHUNJIE_STORE stands apart at 34.
		/// </summary>
		public const int EN_LAYOUT_STORE_ACTIVITY = 22; 
		public const int EN_LAYOUT_STORE_CHAMP = 21; 
		public const int EN_LAYOUT_STORE_GIFT = 11; 
		public const int EN_LAYOUT_STORE_HALLOWEEN = 19; 
		public const int EN_LAYOUT_STORE_NORMAL = 20; 
		public const int EN_LAYOUT_STORE_PROP = 12; 
		public const int EN_LAYOUT_STORE_RECOM = 8; 
		public const int EN_LAYOUT_STORE_RUNE = 10; 
		public const int EN_LAYOUT_STORE_SKIN = 9; 
		public const int EN_LAYOUT_STORE_SUBSCRIBE = 18; 
		public const int EN_LAYOUT_STORE_TICKET = 13; 
		public const int EN_LAYOUT_TASK_EVERYDAY = 7; 

		//-------------
		// 货币类型
		//-------------
		public const int EN_MONEYTYPE_ACTIVITY = 6; 
		/// <summary>
		/// Money types fill 1 to 9 between EN_MONEYTYPE_MIN (0) and EN_MONEYTYPE_MAX (10). GOLD 1
		/// and DIAMOND 2 match MONEY_GOLD and MONEY_DIAMOND. Past 2 the groups diverge: TICKETS is
		/// 3 here, while MONEY_TICKET is 4 and MONEY_PET_EXP is 3.
		/// </summary>
		public const int EN_MONEYTYPE_CHAMP = 4; 
		public const int EN_MONEYTYPE_CHRISTMAS = 7; 
		public const int EN_MONEYTYPE_CHUNJIE = 9; 
		public const int EN_MONEYTYPE_COUPON = 8; 
		public const int EN_MONEYTYPE_DIAMOND = 2; 
		public const int EN_MONEYTYPE_GOLD = 1; 
		public const int EN_MONEYTYPE_HALLOWEEN = 5; 
		public const int EN_MONEYTYPE_MAX = 10; 
		public const int EN_MONEYTYPE_MIN = 0; 
		public const int EN_MONEYTYPE_TICKETS = 3; 

		//-------------
		// PACKAGE TAG TYPE(包类型)
		//-------------
		public const int EN_PACKAGE_TAG_CHUNJIE = 4; 
		/// <summary>
		/// Package tags are 1 to 4 above EN_PACKAGE_TAG_MIN (0). No MAX name bounds them.
		/// </summary>
		public const int EN_PACKAGE_TAG_GENERAL = 1; 
		public const int EN_PACKAGE_TAG_MIN = 0; 
		public const int EN_PACKAGE_TAG_RUNE = 2; 
		public const int EN_PACKAGE_TAG_SKIN = 3; 

		//-------------
		// 平台类型
		//-------------
		public const int EN_PLATFORM_TYPE_AD = 1; 
		/// <summary>
		/// ALL is 0 and the specific platforms are 1 to 3. These differ from PD_*: IOS is 2 in
		/// both, but WIN is 3 here while PD_WINDOWS is 1, so a platform code must be converted, not
		/// copied.
		/// </summary>
		public const int EN_PLATFORM_TYPE_ALL = 0; 
		public const int EN_PLATFORM_TYPE_IOS = 2; 
		public const int EN_PLATFORM_TYPE_WIN = 3; 

		//-------------
		// 道具类型
		//-------------
		public const int EN_PROPS_CARD_PAGE_BEAST = 7; 
		/// <summary>
		/// Prop types fill 1 to 10 between EN_PROPS_MIN (0) and EN_PROPS_MAX (11). The card pages
		/// are MORTAL 5, DEVA 6 and BEAST 7, the same mortal-deva-beast order as the achievement
		/// triples rather than the ERACE order.
		/// </summary>
		public const int EN_PROPS_CARD_PAGE_DEVA = 6; 
		public const int EN_PROPS_CARD_PAGE_MORTAL = 5; 
		public const int EN_PROPS_CHANGE_NAME_CARD = 8; 
		public const int EN_PROPS_CHANGE_THEATER_CARD = 9; 
		public const int EN_PROPS_GENERAL_GOLD_CARD = 3; 
		public const int EN_PROPS_MAX = 11; 
		public const int EN_PROPS_MIN = 0; 
		public const int EN_PROPS_RUNE_PAGE = 4; 
		public const int EN_PROPS_RUNE_PIECE = 10; 
		public const int EN_PROPS_VECTORY_EXP_CARD = 1; 
		public const int EN_PROPS_VECTORY_GOLD_CARD = 2; 

		//-------------
		// 随机商店类型
		//-------------
		public const int EN_RAND_SHOP_TYPE_ACTIVITY = 4; 
		/// <summary>
		/// Random shop types fill 1 to 7 between MIN 0 and MAX 8. They are not money types: CHAMP
		/// is 2 here but EN_MONEYTYPE_CHAMP is 4. Value 1 is RUNE here, while RAND_SHOP_GOLD in a
		/// later group is also 1.
		/// </summary>
		public const int EN_RAND_SHOP_TYPE_CHAMP = 2; 
		public const int EN_RAND_SHOP_TYPE_CHRISTMAS = 5; 
		public const int EN_RAND_SHOP_TYPE_CHUNJIE = 7; 
		public const int EN_RAND_SHOP_TYPE_COUPON = 6; 
		public const int EN_RAND_SHOP_TYPE_HALLOWEEN = 3; 
		public const int EN_RAND_SHOP_TYPE_MAX = 8; 
		public const int EN_RAND_SHOP_TYPE_MIN = 0; 
		public const int EN_RAND_SHOP_TYPE_RUNE = 1; 

		//-------------
		// 推荐类型
		//-------------
		public const int EN_RECOMD_TYPE_HOT = 4; 
		/// <summary>
		/// The recommendation kinds are TOP 1, SKIN 2, PACKAGE 3 and HOT 4. There is no 0 or MAX
		/// name, so a zero value matches none of them.
		/// </summary>
		public const int EN_RECOMD_TYPE_PACKAGE = 3; 
		public const int EN_RECOMD_TYPE_SKIN = 2; 
		public const int EN_RECOMD_TYPE_TOP = 1; 

		//-------------
		// 踢出玩家与投降
		//-------------
		public const int EN_REMOVE_PLAYER_COMMEN_CD = 40; 
		/// <summary>
		/// The remove-player entries take 36 to 41, and the surrender entries take 32 to 35 plus
		/// SUCCESS_DELAY_TIME at 42. All of them lie inside the 24–53 battle-setting run without
		/// repeating any number.
		/// </summary>
		public const int EN_REMOVE_PLAYER_CONTINUE_TIME = 41; 
		public const int EN_REMOVE_PLAYER_NEGATIVE_MINE_PECENTS = 39; 
		public const int EN_REMOVE_PLAYER_NEGATIVE_WAVES = 38; 
		public const int EN_REMOVE_PLAYER_SUCCESS_NUM = 37; 
		public const int EN_REMOVE_PLAYER_WAVE = 36; 
		public const int EN_SURRENDER_COMMEN_CD = 34; 
		public const int EN_SURRENDER_CONTINUE_TIME = 35; 
		public const int EN_SURRENDER_SUCCESS_DELAY_TIME = 42; 
		public const int EN_SURRENDER_SUCCESS_PLAYER_NUM = 33; 
		public const int EN_SURRENDER_WAVE = 32; 

		//-------------
		// 系统功能邮件类型
		//-------------
		public const int EN_SYSMAILFUNC_TYPE_AFK_JUDGE_TEAMER = 37; 
		/// <summary>
		/// Mail function types fill every number from 1 to 37 between EN_SYSMAILFUNC_TYPE_MIN (0)
		/// and EN_SYSMAILFUNC_TYPE_MAX (38). The next type would be 38, and the bound would then
		/// move to 39.
		/// </summary>
		public const int EN_SYSMAILFUNC_TYPE_CDKEY_AWARD = 11; 
		public const int EN_SYSMAILFUNC_TYPE_CHAMP_SEASON_END_AWARD = 35; 
		public const int EN_SYSMAILFUNC_TYPE_CREDIT_AWARD_GOLD_EXT = 17; 
		public const int EN_SYSMAILFUNC_TYPE_FIRST_WIN_ACTIVITY = 33; 
		public const int EN_SYSMAILFUNC_TYPE_GM_MODIFY_NAME = 12; 
		/// <summary>
		/// The guild appointment and removal mails come in pairs whose _ALL form is one higher:
		/// CAPTAIN_APPOINT 25 → 26, CAPTAIN_REMOVE 27 → 28, VP_APPOINT 29 → 30, VP_REMOVE 31 → 32.
		/// </summary>
		public const int EN_SYSMAILFUNC_TYPE_GUILD_CAPTAIN_APPOINT = 25; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_CAPTAIN_APPOINT_ALL = 26; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_CAPTAIN_REMOVE = 27; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_CAPTAIN_REMOVE_ALL = 28; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_DISMISS = 24; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_KICK = 23; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_VP_APPOINT = 29; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_VP_APPOINT_ALL = 30; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_VP_REMOVE = 31; 
		public const int EN_SYSMAILFUNC_TYPE_GUILD_VP_REMOVE_ALL = 32; 
		public const int EN_SYSMAILFUNC_TYPE_INFORM_ABUSE = 15; 
		public const int EN_SYSMAILFUNC_TYPE_INFORM_AFK = 13; 
		public const int EN_SYSMAILFUNC_TYPE_INFORM_AFK_JUDGE = 20; 
		public const int EN_SYSMAILFUNC_TYPE_INFORM_CHEATING = 14; 
		public const int EN_SYSMAILFUNC_TYPE_INFORM_NEGATIVE = 16; 
		public const int EN_SYSMAILFUNC_TYPE_MAX = 38; 
		public const int EN_SYSMAILFUNC_TYPE_MIN = 0; 
		/// <summary>
		/// PAY_DELIVERY_MAIL is 22 here, while MAIL_FUNC_TYPE_PAY_DELIVERY_MAIL in the mail group
		/// is 2. The two groups number the same kind of mail differently.
		/// </summary>
		public const int EN_SYSMAILFUNC_TYPE_PAY_DELIVERY_MAIL = 22; 
		public const int EN_SYSMAILFUNC_TYPE_RANK_1V1_SEASON_AWARD = 9; 
		public const int EN_SYSMAILFUNC_TYPE_RANK_3V3_SEASON_AWARD = 10; 
		public const int EN_SYSMAILFUNC_TYPE_RANK_LIST_CHAMP_GLOAD_W10_POINT = 21; 
		public const int EN_SYSMAILFUNC_TYPE_RANK_LIST_SEASON_AWARD_RANK_1V1 = 18; 
		public const int EN_SYSMAILFUNC_TYPE_RANK_LIST_SEASON_AWARD_RANK_3V3 = 19; 
		public const int EN_SYSMAILFUNC_TYPE_SUBSCRIBE_DAILY_DIAMOND = 36; 
		/// <summary>
		/// The test-activity mails are 1 to 8. The four diamond results take 1–4, each 47 below its
		/// EN_CFGTYPE key, followed by END 5, MATCH_WIN_CODE 6, RANK_WIN_CODE 7 and FIRST_SILVER 8.
		/// </summary>
		public const int EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_END = 5; 
		public const int EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_FIRST_SILVER = 8; 
		public const int EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_MATCH_FAIL_DIAMOND = 2; 
		public const int EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_MATCH_WIN_CODE = 6; 
		public const int EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_MATCH_WIN_DIAMOND = 1; 
		public const int EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_RANK_FAIL_DIAMOND = 4; 
		public const int EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_RANK_WIN_CODE = 7; 
		public const int EN_SYSMAILFUNC_TYPE_TEST_ACTIVITY_RANK_WIN_DIAMOND = 3; 
		public const int EN_SYSMAILFUNC_TYPE_USEID_AWARD = 34; 

		//-------------
		// 任务类型(战斗)
		//-------------
		public const int EN_TASK_TYPE_FINISH_BATTLE = 1; 
		/// <summary>
		/// Battle task types fill 1 to 3 between EN_TASK_TYPE_MIN (0) and EN_TASK_TYPE_MAX (4).
		/// They are separate from the TASK_TYPE_* values further down, where 1 is MAIN.
		/// </summary>
		public const int EN_TASK_TYPE_GET_MVP = 2; 
		public const int EN_TASK_TYPE_KILL_ENEMY = 3; 
		public const int EN_TASK_TYPE_MAX = 4; 
		public const int EN_TASK_TYPE_MIN = 0; 

		//-------------
		// 时间配置单位
		//-------------
		public const int EN_TIME_TYPE_ABS = 0; 
		/// <summary>
		/// ABS is 0, so an unset time unit reads as absolute. FOREVER is 1 and ROLE is 2.
		/// </summary>
		public const int EN_TIME_TYPE_FOREVER = 1; 
		public const int EN_TIME_TYPE_ROLE = 2; 

		//-------------
		// 提示时间与优先级
		//-------------
		public const int EN_TIPS_MIN_TIME = 43; 
		/// <summary>
		/// Each tip stage has a MIN and a NORM time with NORM = MIN + 1: base 43/44, STAGE1 45/46,
		/// STAGE2 47/48. The priorities follow at 49 to 52, ending the run one below
		/// EN_ALIVE_UNIT_LIMIT (53).
		/// </summary>
		public const int EN_TIPS_NORM_TIME = 44; 
		public const int EN_TIPS_PRORITY_DESTROY_NEUTRAL = 50; 
		public const int EN_TIPS_PRORITY_DESTROY_TOWER = 51; 
		public const int EN_TIPS_PRORITY_KILL = 52; 
		public const int EN_TIPS_PRORITY_SYS = 49; 
		public const int EN_TIPS_STAGE1_MIN_TIME = 45; 
		public const int EN_TIPS_STAGE1_NORM_TIME = 46; 
		public const int EN_TIPS_STAGE2_MIN_TIME = 47; 
		public const int EN_TIPS_STAGE2_NORM_TIME = 48; 

		//-------------
		// 版本开放功能
		//-------------
		public const int EN_VERSION_OPEN_CARD = 1; 
		/// <summary>
		/// The features are CARD 1, RUNE 2 and SKIN 3; nothing is named 0.
		/// </summary>
		public const int EN_VERSION_OPEN_RUNE = 2; 
		public const int EN_VERSION_OPEN_SKIN = 3; 

		//-------------
		// 库存商品类型
		//-------------
		public const int EN_WARE_TYPE_CARD_PART = 1; 
		/// <summary>
		/// Ware types are 1 to 3, between EN_WARE_TYPE_MIN (0) and EN_WARE_TYPE_MAX (4).
		/// </summary>
		public const int EN_WARE_TYPE_MAX = 4; 
		public const int EN_WARE_TYPE_MIN = 0; 
		public const int EN_WARE_TYPE_PROPS = 2; 
		public const int EN_WARE_TYPE_SKIN_CARD = 3; 

		//-------------
		// 测试转换类型
		//-------------
		public const int EN_WOODCONVTEST_TYPE_A = 1; 
		/// <summary>
		/// Only 1 and 2 are named, but EN_WOODCONVTEST_TYPE_MAX is 17. Values 3 to 16 therefore
		/// pass a v &lt; MAX check without having a name.
		/// </summary>
		public const int EN_WOODCONVTEST_TYPE_B = 2; 
		public const int EN_WOODCONVTEST_TYPE_MAX = 17; 
		public const int EN_WOODCONVTEST_TYPE_MIN = 0; 

		//-------------
		// 是否
		//-------------
		public const int EN_YESNOTYPE_NO = 0; 
		/// <summary>
		/// YES is 1 and NO is 0, the usual 1/0 boolean encoding, so a zero-initialized field reads
		/// as no.
		/// </summary>
		public const int EN_YESNOTYPE_YES = 1; 

		//-------------
		// 种族
		//-------------
		public const int ERACE_BEAST = 3; 
		/// <summary>
		/// The races are DEVA 1, MORTAL 2 and BEAST 3, then DEFINE_A to DEFINE_C at 4 to 6, between
		/// ERACE_MIN (0) and ERACE_MAX (7). Several other groups order the same three races
		/// mortal-deva-beast, so a race value cannot double as an offset into them.
		/// </summary>
		public const int ERACE_DEFINE_A = 4; 
		public const int ERACE_DEFINE_B = 5; 
		public const int ERACE_DEFINE_C = 6; 
		public const int ERACE_DEVA = 1; 
		public const int ERACE_MAX = 7; 
		public const int ERACE_MIN = 0; 
		public const int ERACE_MORTAL = 2; 

		//-------------
		// 渲染品质等级
		//-------------
		public const int ERQL_L = 2; 
		/// <summary>
		/// Values 0 to 4 appear in the order O, M, L, S, RESERVED. URQL further down uses some of
		/// the same letters with other numbers (URQL_L is 1, ERQL_L is 2), so the two sets cannot
		/// be converted by value.
		/// </summary>
		public const int ERQL_M = 1; 
		public const int ERQL_O = 0; 
		public const int ERQL_RESERVED = 4; 
		public const int ERQL_S = 3; 

		//-------------
		// 错误码
		//-------------
		public const int ERR_DB_ERR = 10600; 
		/// <summary>
		/// The error codes fall into ranges: RPC 100–103, session 10000–10002, game 10100–10212,
		/// network and login 10500–10504, and database 10600–10606, with ERR_NO_PERM alone at
		/// 30000. The database block runs ERR 10600 through TABLE_ERROR 10606.
		/// </summary>
		public const int ERR_DB_ESCAPED_ERR = 10601; 
		public const int ERR_DB_INSERT_ERR = 10602; 
		public const int ERR_DB_NO_RECORD = 10604; 
		public const int ERR_DB_RUN_ERR = 10603; 
		public const int ERR_DB_TABLE_ERROR = 10606; 
		public const int ERR_DB_UPDATE_NONE = 10605; 
		/// <summary>
		/// Within 10100–10212, the unnamed numbers are 10147, 10148, 10153 and 10154. A new game
		/// error can take one of those or 10213. Number 10123 belongs to
		/// ERR_SYSTEM_NOT_IN_OPEN_TIME, even though it carries no GAME prefix.
		/// </summary>
		public const int ERR_GAME_ACTOR_REVIVE_ALREADY = 10194; 
		public const int ERR_GAME_BAN_LOGIN = 10159; 
		public const int ERR_GAME_BATTLE_SCENE_FULL = 10140; 
		public const int ERR_GAME_BATTLE_SCENE_INIT = 10142; 
		public const int ERR_GAME_BLUEPRINT_FULL = 10158; 
		public const int ERR_GAME_BLUEPRINT_LOCKED = 10186; 
		public const int ERR_GAME_BLUEPRINT_NOT_EXIST = 10185; 
		public const int ERR_GAME_BUILDIGN_HANGUP_NO_ITEM = 10197; 
		public const int ERR_GAME_BUILDING_CANT_DESTROY = 10198; 
		public const int ERR_GAME_BUILDING_EXIST_ALREADY = 10126; 
		public const int ERR_GAME_BUILDING_LEVEL_LIMIT = 10161; 
		public const int ERR_GAME_BUILDING_LEVEL_NOT_MATCH = 10201; 
		public const int ERR_GAME_BUILDING_MAX_LEVEL = 10128; 
		public const int ERR_GAME_BUILDING_MAX_NUM = 10130; 
		public const int ERR_GAME_BUILDING_NOT_EXIST = 10127; 
		public const int ERR_GAME_BUILDING_NUM_LESS = 10196; 
		public const int ERR_GAME_BUILDING_POS_OCCUPIED = 10195; 
		public const int ERR_GAME_CAGE_MAX_NUM = 10131; 
		public const int ERR_GAME_CAGE_NOT_EXIST = 10129; 
		public const int ERR_GAME_CDK_CHANNEL_NOT_MATCH = 10174; 
		public const int ERR_GAME_CDK_EXPIRE = 10175; 
		public const int ERR_GAME_CDK_NOT_EXIST = 10176; 
		public const int ERR_GAME_CDK_OVER_MAX_USE = 10171; 
		public const int ERR_GAME_CDK_USED = 10173; 
		public const int ERR_GAME_CDK_USE_ALREADY = 10172; 
		public const int ERR_GAME_CHECK_REQ_INVALID = 10202; 
		public const int ERR_GAME_CONF_NOT_EXIST = 10125; 
		public const int ERR_GAME_CREATE_ROLE_ALREADY = 10113; 
		public const int ERR_GAME_DATA_CFG_INVALID = 10118; 
		public const int ERR_GAME_DEATH_TOO_MUCH = 10181; 
		public const int ERR_GAME_ENTER_SCENE_FAIL = 10141; 
		public const int ERR_GAME_EQUIP_NOTEXISTS = 10122; 
		public const int ERR_GAME_FIGHT_DAILY_INST_ALREADY = 10206; 
		public const int ERR_GAME_FIGHT_DAILY_INST_LEVEL_LIMIT = 10207; 
		public const int ERR_GAME_FIGHT_DAILY_INST_TOO_MUCH = 10205; 
		public const int ERR_GAME_FUNC_IS_LOCKED = 10179; 
		public const int ERR_GAME_FUNC_OPEN_LIMIT = 10160; 
		public const int ERR_GAME_GM_NOT_EXIST = 10112; 
		public const int ERR_GAME_GOODS_BUY_RECORD_FULL = 10156; 
		public const int ERR_GAME_HANGUP_ITEM_EMPTY = 10178; 
		public const int ERR_GAME_HANGUP_NOT_EXIST = 10177; 
		public const int ERR_GAME_INST_REVIVE_WAITING = 10212; 
		public const int ERR_GAME_INVALID_PARAM = 10111; 
		public const int ERR_GAME_ITEM_CAN_NOT_DISCARD = 10187; 
		public const int ERR_GAME_ITEM_NOTEXISTS = 10121; 
		public const int ERR_GAME_ITEM_NOT_ENOUGH = 10169; 
		public const int ERR_GAME_ITEM_PROP_LIST_FULL = 10199; 
		public const int ERR_GAME_LEVEL_LIMIT = 10134; 
		public const int ERR_GAME_LOGIN_FAIL = 10101; 
		public const int ERR_GAME_LOGIN_HZ_HIGH = 10100; 
		public const int ERR_GAME_MAIL_NOT_EXIST = 10184; 
		public const int ERR_GAME_NAME_EXIST_ALREADY = 10192; 
		public const int ERR_GAME_NAME_HAVE_FORBIDDEN_CHARACTER = 10188; 
		public const int ERR_GAME_NAME_ITEM_NOT_ENOUGH = 10193; 
		public const int ERR_GAME_NAME_SAME = 10189; 
		public const int ERR_GAME_NAME_TOO_LONG = 10190; 
		public const int ERR_GAME_NAME_TOO_SHORT = 10191; 
		public const int ERR_GAME_NOT_IN_BATTLE_SCENE = 10139; 
		/// <summary>
		/// ERR_GAME_NOT_IN_OPEN_TIME (10180) and ERR_SYSTEM_NOT_IN_OPEN_TIME (10123) are distinct
		/// codes with similar names, so a check for one does not catch the other.
		/// </summary>
		public const int ERR_GAME_NOT_IN_OPEN_TIME = 10180; 
		public const int ERR_GAME_ONLINE_TOO_HIGH = 10152; 
		public const int ERR_GAME_ORDER_DEAL_ALREADY = 10164; 
		public const int ERR_GAME_ORDER_INVALID_RECEIPT = 10165; 
		public const int ERR_GAME_ORDER_NOT_EXIST = 10163; 
		public const int ERR_GAME_ORDER_SERVICE_BUSY = 10168; 
		public const int ERR_GAME_ORDER_STATE_ERROR = 10167; 
		public const int ERR_GAME_ORDER_WAITING_PAID = 10166; 
		public const int ERR_GAME_PET_INVALID_ID = 10115; 
		public const int ERR_GAME_PET_IN_CAGE_ALREADY = 10200; 
		public const int ERR_GAME_PET_LEVEL_NOT_MATCH_STAGE = 10209; 
		public const int ERR_GAME_PET_LIST_FULL = 10116; 
		public const int ERR_GAME_PET_NOT_EXIST = 10114; 
		public const int ERR_GAME_PET_REACH_MAX_LEVEL = 10117; 
		public const int ERR_GAME_PET_REACH_MAX_STAGE = 10208; 
		public const int ERR_GAME_PET_SKILL_BOOK_NOT_EXIST = 10210; 
		public const int ERR_GAME_PET_SKILL_BOOK_REACH_MAX_LEVEL = 10211; 
		/// <summary>
		/// The PLAYEROP errors fill 10102 to 10110 as one block, directly after the two login
		/// errors at 10100 and 10101.
		/// </summary>
		public const int ERR_GAME_PLAYEROP_EMPTY = 10104; 
		public const int ERR_GAME_PLAYEROP_INVALID_DATA = 10106; 
		public const int ERR_GAME_PLAYEROP_NOT_CHECK = 10105; 
		public const int ERR_GAME_PLAYEROP_READD = 10103; 
		public const int ERR_GAME_PLAYEROP_RECOMMIT = 10102; 
		public const int ERR_GAME_PLAYEROP_ROLE_ITEM_DUPLICATE = 10109; 
		public const int ERR_GAME_PLAYEROP_ROLE_ITEM_FULL = 10107; 
		public const int ERR_GAME_PLAYEROP_ROLE_ITEM_NOTENOUGH = 10110; 
		public const int ERR_GAME_PLAYEROP_ROLE_ITEM_NOTEXIST = 10108; 
		public const int ERR_GAME_PLAYER_GOLD_NOTENOUGH = 10119; 
		public const int ERR_GAME_PLAYER_ITEM_NOTENOUGH = 10120; 
		public const int ERR_GAME_PLAYER_MAIL_FULL = 10143; 
		/// <summary>
		/// ERR_GAME_PLAYER_MAIL_NOT_EXIST (10170) and ERR_GAME_MAIL_NOT_EXIST (10184) are likewise
		/// separate codes.
		/// </summary>
		public const int ERR_GAME_PLAYER_MAIL_NOT_EXIST = 10170; 
		public const int ERR_GAME_PLAYER_MAX_LEVEL = 10124; 
		public const int ERR_GAME_PLAYER_NOT_MATCH_EQUIP_LEVEL = 10183; 
		public const int ERR_GAME_PLAYER_SKILL_MAX_NUM = 10155; 
		public const int ERR_GAME_RES_NOT_EXIST = 10132; 
		public const int ERR_GAME_SCENE_CANT_ENTER = 10204; 
		public const int ERR_GAME_SCENE_ELEMENT_FULL = 10162; 
		public const int ERR_GAME_SCENE_NOT_EXIST = 10133; 
		public const int ERR_GAME_SERVER_MAIL_BOX_FULL = 10149; 
		public const int ERR_GAME_SHOP_GOODS_NOT_IN_SELL = 10157; 
		public const int ERR_GAME_SUBTASK_MAXUP = 10138; 
		public const int ERR_GAME_TASK_AWARDED = 10150; 
		public const int ERR_GAME_TASK_EXISTS = 10151; 
		public const int ERR_GAME_TASK_FINISHED = 10182; 
		public const int ERR_GAME_TASK_FULL = 10137; 
		public const int ERR_GAME_TASK_NOT_EXIST = 10135; 
		public const int ERR_GAME_TASK_NOT_FINISH = 10146; 
		public const int ERR_GAME_TASK_NOT_MATCH = 10136; 
		public const int ERR_GAME_TASK_NOT_MATCH_FUNC = 10145; 
		public const int ERR_GAME_TASK_NOT_MATCH_LEVEL = 10144; 
		public const int ERR_GAME_VERSION_NOT_MATCH = 10203; 
		public const int ERR_INNER_DATA_ERR = 103; 
		public const int ERR_LOGIN_SERVER_ERR = 10504; 
		public const int ERR_NET_HZ_HIGH = 10500; 
		public const int ERR_NO_PERM = 30000; 
		public const int ERR_PLAYER_NOT_EXIST = 10503; 
		public const int ERR_PLAYER_NOT_ONLINE = 10502; 
		public const int ERR_ROLE_LOGIN_KICK_NO_EXIST = 10002; 
		public const int ERR_RPC_NO_IMPLEMNT = 102; 
		/// <summary>
		/// The RPC codes are SUSPEND 100, TIMEOUT 101 and NO_IMPLEMNT 102, followed by
		/// ERR_INNER_DATA_ERR at 103.
		/// </summary>
		public const int ERR_RPC_SUSPEND = 100; 
		public const int ERR_RPC_TIMEOUT = 101; 
		public const int ERR_SESSION_ENV_ERR = 10501; 
		public const int ERR_STATE_SESSION_LOCKED = 10001; 
		public const int ERR_STATE_SESSION_NOT_EXIST = 10000; 
		/// <summary>
		/// Success is the only code equal to 0. The check result != ERR_SUCCESS covers every other
		/// entry, including ERR_TODO (1) and ERR_UNKNOWN (−1), the only negative code.
		/// </summary>
		public const int ERR_SUCCESS = 0; 
		public const int ERR_SYSTEM_NOT_IN_OPEN_TIME = 10123; 
		public const int ERR_TODO = 1; 
		public const int ERR_UNKNOWN = -1; 

		//-------------
		// 符文稀有度
		//-------------
		public const int ERUNE_BLUE = 3; 
		/// <summary>
		/// Rune rarities are RED 1, GREEN 2, BLUE 3 and HIGH 4, between ERUNE_MIN (0) and ERUNE_MAX
		/// (5). ITEM_COLOR gives other numbers to the same colours (GREEN 1, BLUE 2), so rune and
		/// item colours are not interchangeable by value.
		/// </summary>
		public const int ERUNE_GREEN = 2; 
		public const int ERUNE_HIGH = 4; 
		public const int ERUNE_MAX = 5; 
		public const int ERUNE_MIN = 0; 
		public const int ERUNE_RED = 1; 

		//-------------
		// 界面提示语编号
		//-------------
		public const int EUISYS_WORD_ID_ENEMY_NAME_1 = 3001; 
		/// <summary>
		/// Word ids live between EUISYS_WORD_ID_MIN (3000) and EUISYS_WORD_ID_MAX (4000). Enemy
		/// name n is 3000 + n, so name 2 is 3002.
		/// </summary>
		public const int EUISYS_WORD_ID_ENEMY_NAME_2 = 3002; 
		public const int EUISYS_WORD_ID_ENEMY_NAME_3 = 3003; 
		public const int EUISYS_WORD_ID_MAX = 4000; 
		public const int EUISYS_WORD_ID_MIN = 3000; 

		//-------------
		// 匹配等待类型
		//-------------
		public const int EWAIT_DOUBLE_QUEUE = 1; 
		/// <summary>
		/// The queue kinds are SINGLE 0, DOUBLE 1 and TRIPLE 2, so for these three the number of
		/// queues in the name is the value + 1. TOP_AVG is 3, and EWAIT_TYPE_MAX (4) is the
		/// exclusive bound.
		/// </summary>
		public const int EWAIT_SINGLE_QUEUE = 0; 
		public const int EWAIT_TRIPLE_QUEUE = 2; 
		public const int EWAIT_TYPE_MAX = 4; 
		public const int EWAIT_TYPE_TOP_AVG = 3; 

		//-------------
		// 世界提示语句编号
		//-------------
		public const int EWORD_ID_CARDBOOK_RACETYPE_BASE = 140; 
		/// <summary>
		/// World word ids run between EWORD_ID_MIN (0) and EWORD_ID_MAX (10000).
		/// COMPUTER_AI_NAME_BEGIN (172) and ENEMY_NAME (177) leave 173 to 176 unnamed between them,
		/// and CARDBOOK_RACETYPE_BASE is 140.
		/// </summary>
		public const int EWORD_ID_COMPUTER_AI_NAME_BEGIN = 172; 
		public const int EWORD_ID_ENEMY_NAME = 177; 
		public const int EWORD_ID_MAX = 10000; 
		public const int EWORD_ID_MIN = 0; 

		//-------------
		// 构造类型
		//-------------
		public const int FABRIC_BIO = 2; 
		/// <summary>
		/// The kinds are MECH 1 and BIO 2, above FABRIC_MIN (0); no MAX name exists.
		/// </summary>
		public const int FABRIC_MECH = 1; 
		public const int FABRIC_MIN = 0; 

		//-------------
		// 公式数据来源
		//-------------
		public const int FFD_BUFF_LAYER = 4; 
		/// <summary>
		/// Formula data sources fill 0 to 10 with no NONE value. Zero is TARGET_DISTANCE, so a
		/// zero-initialized source selects the target distance rather than nothing.
		/// </summary>
		public const int FFD_IS_PET = 10; 
		public const int FFD_SAVE_ATTR = 3; 
		public const int FFD_SELF_ATTR = 2; 
		public const int FFD_SELF_ATTR_TO_ATTR = 7; 
		public const int FFD_SPECIAL_STATE_DATA = 9; 
		public const int FFD_SPELL_FIELD_TIME_NEXT_MY_WAVE = 8; 
		public const int FFD_TARGET_ATTR = 5; 
		public const int FFD_TARGET_ATTR_2 = 6; 
		public const int FFD_TARGET_DISTANCE = 0; 
		public const int FFD_TARGET_DISTANCE_SECTION = 1; 

		//-------------
		// 跳转功能类型
		//-------------
		public const int FORWARD_FUNC_TYPE_ACTIVITY = 1; 
		/// <summary>
		/// NONE is 0, so an unset forward kind does nothing named. ACTIVITY is 1 and BUILDING is 2.
		/// </summary>
		public const int FORWARD_FUNC_TYPE_BUILDING = 2; 
		public const int FORWARD_FUNC_TYPE_NONE = 0; 

		//-------------
		// 功能限制类型
		//-------------
		public const int FUNC_LIMIT_BUILDING_LV = 2; 
		/// <summary>
		/// Two groups share this banner. The limits are NONE 0, PLAYER_LV 1, BUILDING_LV 2,
		/// BUILDING_NUM 3 and TASK_FINISH 4, and the function types are NONE 0, BUILDING_UPGRADE 1,
		/// PET 2 and DAILY_INST 3. The same number names different things in each: 2 is BUILDING_LV
		/// in one and PET in the other.
		/// </summary>
		public const int FUNC_LIMIT_BUILDING_NUM = 3; 
		public const int FUNC_LIMIT_NONE = 0; 
		public const int FUNC_LIMIT_PLAYER_LV = 1; 
		public const int FUNC_LIMIT_TASK_FINISH = 4; 
		public const int FUNC_TYPE_BUILDING_UPGRADE = 1; 
		public const int FUNC_TYPE_DAILY_INST = 3; 
		public const int FUNC_TYPE_NONE = 0; 
		public const int FUNC_TYPE_PET = 2; 

		//-------------
		// 采集类型
		//-------------
		public const int GATHER_TYPE_BAG = 5; 
		/// <summary>
		/// The gather kinds are NONE 0, WOOD 1, STONE 2, GRASS 3, PICK 4 and BAG 5. The unit-type
		/// and target-filter bits order the same resources differently (GRASS lowest, then WOOD,
		/// then STONE), so gather kinds do not map to those bits by position.
		/// </summary>
		public const int GATHER_TYPE_GRASS = 3; 
		public const int GATHER_TYPE_NONE = 0; 
		public const int GATHER_TYPE_PICK = 4; 
		public const int GATHER_TYPE_STONE = 2; 
		public const int GATHER_TYPE_WOOD = 1; 

		//-------------
		// 商品类型
		//-------------
		public const int GOODSTYPE_MIN = 0; 
		/// <summary>
		/// The goods types are PROPS 1 and PACKAGE 2, above GOODSTYPE_MIN (0).
		/// </summary>
		public const int GOODSTYPE_PACKAGE = 2; 
		public const int GOODSTYPE_PROPS = 1; 

		//-------------
		// 游戏品质等级
		//-------------
		public const int GQL_HIGH = 1; 
		/// <summary>
		/// Quality levels rise in number as quality falls: HIGH 1, MID 2, LOW 3, with NONE at 4
		/// rather than 0. GQS_OFF (0) and GQS_ON (1) form a separate on/off pair.
		/// </summary>
		public const int GQL_LOW = 3; 
		public const int GQL_MID = 2; 
		public const int GQL_NONE = 4; 
		public const int GQS_OFF = 0; 
		public const int GQS_ON = 1; 

		//-------------
		// 新手指导
		//-------------
		public const int GUIDE_GROUP_CONDITION_TYPE_NPC_DIALOG_FINISH = 0; 
		/// <summary>
		/// Three small groups each start at 0: condition types (NPC dialog finish 0, open UI 1),
		/// border types (NORMAL 0, TIPS 1) and tip positions (AUTO 0, TOP 1, BUTTOM 2).
		/// </summary>
		public const int GUIDE_GROUP_CONDITION_TYPE_OPEN_UI = 1; 
		public const int GUIDE_TIPS_BORDER_TYPE_NORMAL = 0; 
		public const int GUIDE_TIPS_BORDER_TYPE_TIPS = 1; 
		public const int GUIDE_TIPS_POSTION_TYPE_AUTO = 0; 
		public const int GUIDE_TIPS_POSTION_TYPE_BUTTOM = 2; 
		public const int GUIDE_TIPS_POSTION_TYPE_TOP = 1; 

		//-------------
		// 栖息类型
		//-------------
		public const int INHABIT_AIR = 1; 
		/// <summary>
		/// AIR is 1 and GROUND is 2 here, the reverse of THT and MBT, where LAND is 1 and AIR is 2.
		/// </summary>
		public const int INHABIT_GROUND = 2; 
		public const int INHABIT_MIN = 0; 

		//-------------
		// 隐身显示类型
		//-------------
		public const int INV_DIS_TYPE_FADE_BLUE = 0; 
		/// <summary>
		/// The display types are 0 to 2. FADE_BLUE, at 0, is what a zero-initialized field selects.
		/// </summary>
		public const int INV_DIS_TYPE_FADE_ORIGINAL = 1; 
		public const int INV_DIS_TYPE_OPAQUE_ORIGINAL = 2; 

		//-------------
		// 道具
		//-------------
		public const int ITEM_COLOR_BLUE = 2; 
		/// <summary>
		/// The colours run NONE 0, GREEN 1, BLUE 2, PURPLE 3, ORANGE 4 and GOLD 5. The five real
		/// colours match EQUIP_MAX_COLOR_NUM (5).
		/// </summary>
		public const int ITEM_COLOR_GOLD = 5; 
		public const int ITEM_COLOR_GREEN = 1; 
		public const int ITEM_COLOR_NONE = 0; 
		public const int ITEM_COLOR_ORANGE = 4; 
		public const int ITEM_COLOR_PURPLE = 3; 
		public const int ITEM_PROP_EQUIP_BULLET_NUM = 3; 
		public const int ITEM_PROP_EQUIP_COLOR = 2; 
		public const int ITEM_PROP_EQUIP_DURABLE = 1; 
		public const int ITEM_PROP_NONE = 0; 
		public const int ITEM_SUB_TYPE_BLUEPRINT_MATERIAL = 9; 
		public const int ITEM_SUB_TYPE_COLLECTION = 1; 
		public const int ITEM_SUB_TYPE_NONE = 0; 
		public const int ITEM_SUB_TYPE_PET_SKILL_BOOK = 3; 
		public const int ITEM_SUB_TYPE_TOKENS_DIAMOND = 7; 
		public const int ITEM_SUB_TYPE_TOKENS_EXP = 4; 
		public const int ITEM_SUB_TYPE_TOKENS_GOLD = 6; 
		public const int ITEM_SUB_TYPE_TOKENS_PET_EXP = 5; 
		public const int ITEM_SUB_TYPE_TOKENS_TICKET = 8; 
		public const int ITEM_SUB_TYPE_VARIA = 2; 
		public const int ITEM_TYPE_CONSUME = 3; 
		public const int ITEM_TYPE_EQUIP = 1; 
		public const int ITEM_TYPE_MATERIAL = 5; 
		public const int ITEM_TYPE_NONE = 0; 
		public const int ITEM_TYPE_PET_EGG = 2; 
		public const int ITEM_TYPE_TOKENS = 4; 

		//-------------
		// 语言标签
		//-------------
		public const int LANGUAGE_CODE_LENGTH = 16; 
		public const int LANGUAGE_TAG_ABROAD = 2; 
		public const int LANGUAGE_TAG_CHN = 1; 
		public const int LANGUAGE_TAG_DEFAULT = 0; 

		//-------------
		// 逻辑配置
		//-------------
		public const int LOGIC_TYPE_ACTOR_ATK = 3; 
		public const int LOGIC_TYPE_ACTOR_ATK_KIND = 5; 
		public const int LOGIC_TYPE_ACTOR_DEATH_FALL_ITEM_MAX_NUM = 21; 
		public const int LOGIC_TYPE_ACTOR_DEATH_FALL_ITEM_PERCENT = 17; 
		public const int LOGIC_TYPE_ACTOR_EMOTION_DEC_INTERVAL = 43; 
		public const int LOGIC_TYPE_ACTOR_EMOTION_DEC_VALUE = 44; 
		public const int LOGIC_TYPE_ACTOR_EMOTION_MAX = 42; 
		public const int LOGIC_TYPE_ACTOR_HP = 2; 
		public const int LOGIC_TYPE_ACTOR_HP_KIND = 4; 
		public const int LOGIC_TYPE_ACTOR_REVIVE_HP_PERCENT = 18; 
		public const int LOGIC_TYPE_ACTOR_REVIVE_SEL_TIMEOUT = 20; 
		public const int LOGIC_TYPE_ACTOR_SPD = 6; 
		public const int LOGIC_TYPE_BAG_GIRD_DEFAULT_NUM = 7; 
		public const int LOGIC_TYPE_BATTLE_PET_NUM = 1; 
		public const int LOGIC_TYPE_BP_LEVEL_FACTOR = 28; 
		public const int LOGIC_TYPE_BUILDING_DESTROY_BACK_PERCENT = 22; 
		public const int LOGIC_TYPE_BUILDING_TERRIAN_INIT_LENGTH = 24; 
		public const int LOGIC_TYPE_BUILDING_TERRIAN_INIT_WIDTH = 25; 
		public const int LOGIC_TYPE_BUILDING_TERRIAN_MAX_LENGTH = 26; 
		public const int LOGIC_TYPE_BUILDING_TERRIAN_MAX_WIDTH = 27; 
		public const int LOGIC_TYPE_CHANGE_NAME_ITEM_ID = 23; 
		public const int LOGIC_TYPE_DAILY_INST_DEATH_WAIT_TIME_BASE = 49; 
		public const int LOGIC_TYPE_DAILY_INST_DEATH_WAIT_TIME_INCR = 50; 
		public const int LOGIC_TYPE_DAILY_INST_DEATH_WAIT_TIME_MAX = 51; 
		public const int LOGIC_TYPE_DAILY_INST_MAX_FIGHT_TIMES = 31; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_1_X = 32; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_1_Y = 33; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_1_Z = 45; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_2_X = 34; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_2_Y = 35; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_2_Z = 46; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_3_X = 36; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_3_Y = 37; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_3_Z = 47; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_4_X = 38; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_4_Y = 39; 
		public const int LOGIC_TYPE_DAILY_INST_MONSTER_POS_4_Z = 48; 
		public const int LOGIC_TYPE_DAILY_INST_READY_INTERVAL = 41; 
		public const int LOGIC_TYPE_DAILY_INST_REFRESH_INTERVAL = 40; 
		public const int LOGIC_TYPE_DEATH_CORPSE_DURING_TIME = 30; 
		public const int LOGIC_TYPE_DEPUTY_WEAPON_UNLOCK_LEVEL = 10; 
		public const int LOGIC_TYPE_HERO_HP_TIPS_MIN_HP = 11; 
		public const int LOGIC_TYPE_HP_LINE_PERCENT = 29; 
		public const int LOGIC_TYPE_INIT = 0; 
		public const int LOGIC_TYPE_LODING_TIPS_NUM = 19; 
		public const int LOGIC_TYPE_MAX_RESOLVE_ITEM_NUM = 13; 
		public const int LOGIC_TYPE_MAX_SACR_PET_NUM = 9; 
		public const int LOGIC_TYPE_PET_GIRD_DEFAULT_NUM = 8; 
		public const int LOGIC_TYPE_PET_LEVEL_MAX = 52; 
		public const int LOGIC_TYPE_PET_REST_COST_PROCENT = 16; 
		public const int LOGIC_TYPE_PET_REST_HP_PROCENT = 15; 
		public const int LOGIC_TYPE_SCENE_FALL_ITEM_DURING_TIME = 14; 
		public const int LOGIC_TYPE_SHOP_AUTO_REFRESH_TIME = 12; 
		public const int LUCK_DROP_RULE_MAX_CONF_ID = 500; 

		//-------------
		// 邮件
		//-------------
		public const int MAIL_CONTENT_HTML = 1; 
		public const int MAIL_CONTENT_TEXT = 0; 
		public const int MAIL_FUNC_TYPE_PAY_DELIVERY_MAIL = 2; 
		public const int MAIL_FUNC_TYPE_TEST = 1; 
		public const int MAIL_INNER_TYPE_BU_PLAYER = 2; 
		public const int MAIL_INNER_TYPE_BU_SERVER = 3; 
		public const int MAIL_INNER_TYPE_FUNC = 1; 
		public const int MAIL_STATE_FETCH = 2; 
		public const int MAIL_STATE_INIT = 0; 
		public const int MAIL_STATE_READ = 1; 
		public const int MAIL_TYPE_CHARGE = 20; 
		public const int MAIL_TYPE_COMM = 0; 
		public const int MAIL_TYPE_FRIEND = 5; 
		public const int MAIL_TYPE_FUNC = 10; 
		public const int MAIL_TYPE_GUILD = 1; 
		public const int MAIL_TYPE_NOTICE = 15; 

		//-------------
		// 匹配
		//-------------
		public const int MATCH_AI_BP_CARD = 2; 
		public const int MATCH_AI_BP_MIN = 0; 
		public const int MATCH_AI_BP_SPELL = 1; 
		public const int MATCH_COND_POINT_INIT = 0; 
		public const int MATCH_COND_POINT_LEVEL = 3; 
		public const int MATCH_COND_POINT_SECTION_GROUP = 1; 
		public const int MATCH_COND_POINT_SECTION_ID = 2; 
		public const int MATCH_RULE_BOTH = 0; 
		public const int MATCH_RULE_ENEMY = 2; 
		public const int MATCH_RULE_FRIEND = 1; 
		public const int MATCH_THEATER_COND_MIN = 0; 
		public const int MATCH_THEATER_COND_SECTION_GROUP = 1; 
		public const int MATCH_THEATER_COND_TEAM_SHAPE = 2; 

		//-------------
		// 长度与数量上限
		//-------------
		public const int MAX_MAIL_ATTACHMENT_NUM = 5; 
		public const int MAX_MAIL_FORWARD_BUTTON_LENGTH = 64; 
		public const int MAX_MAIL_FORWARD_URL_LENGTH = 256; 
		public const int MAX_MAIL_MAX_LANGUAGE_NUM = 5; 
		public const int MAX_PLAYER_MAIL_CONTENT_DATA_LENGTH = 1024; 
		public const int MAX_PLAYER_MAIL_SENDER_LENGTH = 64; 
		public const int MAX_PLAYER_MAIL_SUBJECT_LENGTH = 128; 
		public const int MAX_ROLE_DEATH_LOCALE_DURING = 5; 
		public const int MAX_SERVER_MAIL_CONTENT_DATA_LENGTH = 2048; 
		public const int MAX_SERVER_MAIL_SENDER_LENGTH = 64; 
		public const int MAX_SERVER_MAIL_SUBJECT_LENGTH = 128; 

		//-------------
		// 移动阻挡类型
		//-------------
		public const int MBT_AIR = 2; 
		public const int MBT_LAND = 1; 
		public const int MBT_NO = 3; 

		//-------------
		// 货币
		//-------------
		public const int MONEY_DIAMOND = 2; 
		public const int MONEY_GOLD = 1; 
		public const int MONEY_NONE = 0; 
		public const int MONEY_PET_EXP = 3; 
		public const int MONEY_TICKET = 4; 

		//-------------
		// 消息
		//-------------
		public const int MSG_CODE_SHOW_ERR = 0; 
		public const int MSG_CODE_SHOW_TIPS = 1; 
		public const int MSG_FLAG_RPC_CALL = 1; 
		public const int MSG_FLAG_RPC_PUSH = 2; 
		public const int MSG_FLAG_XX1 = 4; 
		public const int MSG_FLAG_XX2 = 8; 
		public const int NOTICE_TYPE_LOGIN = 1; 
		public const int NOTICE_TYPE_UPDATE = 2; 

		//-------------
		// NPC
		//-------------
		public const int NPC_DIALOGUE_MAX_NUM = 10; 
		public const int NPC_TYPE_NONE = 0; 
		public const int NPC_TYPE_PERSIST = 1; 
		public const int NPC_TYPE_RESOURCE = 2; 
		public const int NPC_TYPE_SHOW_TASK = 3; 

		//-------------
		// 操作原因
		//-------------
		public const int OP_REASON_ACCEPT_TASK = 12; 
		public const int OP_REASON_ACTOR_DEATH = 41; 
		public const int OP_REASON_ACTOR_REVIVE = 42; 
		public const int OP_REASON_ATTR_CHANGE = 23; 
		public const int OP_REASON_BUILDING_COLL = 47; 
		public const int OP_REASON_BUILDING_DESTROY = 46; 
		public const int OP_REASON_BUILDING_PALCE = 7; 
		public const int OP_REASON_BUILDING_UPGRADE = 8; 
		public const int OP_REASON_BULLET_RELOAD = 48; 
		public const int OP_REASON_BULLET_SYNC = 50; 
		public const int OP_REASON_CHANGE_NAME = 37; 
		public const int OP_REASON_CHARGE = 31; 
		public const int OP_REASON_CREATE_ROLE = 2; 
		public const int OP_REASON_ELEMENT_OPEN = 36; 
		public const int OP_REASON_EQUIP_WARE = 5; 
		public const int OP_REASON_FETCH_MAIL = 32; 
		public const int OP_REASON_FIGHT_DAILY_INST = 51; 
		public const int OP_REASON_GM = 6; 
		public const int OP_REASON_GUIDE_REPORT = 49; 
		public const int OP_REASON_HANGUP_COLL = 39; 
		public const int OP_REASON_HANGUP_TIME = 40; 
		public const int OP_REASON_ITEM_COMPOSE = 16; 
		public const int OP_REASON_ITEM_COST = 30; 
		public const int OP_REASON_ITEM_DECOMPOSE = 17; 
		public const int OP_REASON_ITEM_DISCARD = 18; 
		public const int OP_REASON_LOGIN_FINISH = 52; 
		public const int OP_REASON_MOVE_PET_TO_CAGE = 11; 
		public const int OP_REASON_NONE = 0; 
		public const int OP_REASON_PET_DEVOUR = 3; 
		public const int OP_REASON_PET_FIGHT = 34; 
		public const int OP_REASON_PET_HATCH = 15; 
		public const int OP_REASON_PET_REST = 35; 
		public const int OP_REASON_PET_REVIVE = 22; 
		public const int OP_REASON_PET_SACR = 4; 
		public const int OP_REASON_PET_SKILL_BOOK_UPGRADE = 54; 
		public const int OP_REASON_PET_STAGE_UPGRADE = 53; 
		public const int OP_REASON_PET_STATE_SYNC = 20; 
		public const int OP_REASON_PET_UPGRADE = 1; 
		public const int OP_REASON_RES_GATHER = 9; 
		public const int OP_REASON_RES_PICK = 10; 
		public const int OP_REASON_ROLE_LEVEL_UP = 13; 
		public const int OP_REASON_ROLE_SKILL_LEVEL_UP = 25; 
		public const int OP_REASON_ROLE_USE_CDK = 38; 
		public const int OP_REASON_SCENE_ENTER = 43; 
		public const int OP_REASON_SCENE_GATHER_ITEM = 19; 
		public const int OP_REASON_SCENE_LEAVE = 44; 
		public const int OP_REASON_SHOP_AUTO_REFRESH = 28; 
		public const int OP_REASON_SHOP_BUY_GOODS = 26; 
		public const int OP_REASON_SHOP_COST_REFRESH = 27; 
		public const int OP_REASON_TASK_FINISH = 14; 
		public const int OP_REASON_TASK_NODESYNC = 24; 
		public const int OP_REASON_TASK_TRACK = 21; 
		public const int OP_REASON_TASK_UPDATE = 33; 
		public const int OP_REASON_TICK_ONLINE = 45; 
		public const int OP_REASON_UNLOCK_BLUEPRINT = 29; 

		//-------------
		// 密码模式
		//-------------
		public const int PASSCODE_MODE_COMFIRM = 2; 
		public const int PASSCODE_MODE_CREATE = 1; 
		public const int PASSCODE_MODE_INPUT = 3; 
		public const int PASSCODE_MODE_MAX = 4; 
		public const int PASSCODE_MODE_MIN = 0; 

		//-------------
		// 运行平台
		//-------------
		public const int PD_ANDROID = 4; 
		public const int PD_EDITOR = 100; 
		public const int PD_IOS = 2; 
		public const int PD_OSX = 7; 
		public const int PD_TVOS = 6; 
		public const int PD_WINDOWS = 1; 

		//-------------
		// 玩家标签类型
		//-------------
		public const int PKT_CHANPING = 4; 
		public const int PKT_FUCHOU = 5; 
		public const int PKT_JIKUI = 1; 
		public const int PKT_QUANJIAN = 2; 
		public const int PKT_WANBAO = 3; 

		//-------------
		// 玩家命令与拥有物
		//-------------
		public const int PLAYER_COMMAND_REMOVE_MAIL = 2; 
		public const int PLAYER_COMMAND_TYPE_CHARGE = 1; 
		public const int PLAYER_COMMAND_TYPE_NONE = 0; 
		public const int PLAYER_OWN_TYPE_BASE_SKIN = 6; 
		public const int PLAYER_OWN_TYPE_CARD = 3; 
		public const int PLAYER_OWN_TYPE_EXICO = 2; 
		public const int PLAYER_OWN_TYPE_ICO = 1; 
		public const int PLAYER_OWN_TYPE_MAX = 7; 
		public const int PLAYER_OWN_TYPE_MIN = 0; 
		public const int PLAYER_OWN_TYPE_SKILL_SKIN = 5; 
		public const int PLAYER_OWN_TYPE_SKIN = 4; 

		//-------------
		// 画质设置等级
		//-------------
		public const int PQSL_FAST = 3; 
		public const int PQSL_FASTEST = 4; 
		public const int PQSL_HIGH = 1; 
		public const int PQSL_MID = 2; 
		public const int PQSL_ULTRA = 0; 

		//-------------
		// 购买商品类型
		//-------------
		public const int PURCHASE_GOODS_AUTO_SUBSRIBE = 1; 
		public const int PURCHASE_GOODS_ITEM = 0; 
		public const int PURCHASE_GOODS_VIP_SUBSRIBE = 2; 
		public const int PUS_INVISIBLE_BETTER = 1; 
		public const int PVE_STAGE_NORM = 0; 
		public const int PVE_STAGE_PVE_SPAWN = 1; 

		//-------------
		// 随机名字与商店
		//-------------
		public const int RAND_NAME_TYPE_AI_NAME = 2; 
		public const int RAND_NAME_TYPE_NONE = 0; 
		public const int RAND_NAME_TYPE_ROLE_NAME_SIM = 1; 
		public const int RAND_SHOP_GOLD = 1; 
		public const int RAND_SHOP_NONE = 0; 
		public const int RANK_TYPE_NONE = 0; 
		public const int RANK_TYPE_PLAYER_BATTLE_POINT = 1; 

		//-------------
		// 场景资源类型
		//-------------
		public const int RESOURCE_TYPE_ACTOR_CORPSE = 8; 
		public const int RESOURCE_TYPE_ACTOR_DEATH_FALL_ITEM = 9; 
		public const int RESOURCE_TYPE_BOSS = 5; 
		public const int RESOURCE_TYPE_ELITES = 6; 
		public const int RESOURCE_TYPE_ELITES_ND = 7; 
		public const int RESOURCE_TYPE_FALL_ITEM = 4; 
		public const int RESOURCE_TYPE_GATHER = 2; 
		public const int RESOURCE_TYPE_MONSTER = 1; 
		public const int RESOURCE_TYPE_NONE = 0; 
		public const int RESOURCE_TYPE_NPC = 3; 

		//-------------
		// 角色上限
		//-------------
		public const int ROLE_ACHV_GROUP_MAX_NUM = 20; 
		public const int ROLE_DAILY_TASK_MAX_NUM = 10; 
		public const int ROLE_EQUIP_MAX_RAND_ATTR_NUM = 5; 
		public const int ROLE_GENDER_FEMALE = 2; 
		public const int ROLE_GENDER_MALE = 1; 
		public const int ROLE_GENDER_NONE = 0; 
		public const int ROLE_GOODS_BUY_RECORD_MAX_NUM = 20; 
		public const int ROLE_ITEM_MAX_PROP_NUM = 5; 
		public const int ROLE_KICK_BAN_LOGIN = 1; 
		public const int ROLE_KICK_LOGIN = 0; 
		public const int ROLE_MAX_ACHV_BIT_NUM = 100; 
		public const int ROLE_MAX_AWOLMSG_NUM = 16; 
		public const int ROLE_MAX_BAG_GRID_NUM = 500; 
		public const int ROLE_MAX_BATTLE_PET_NUM = 3; 
		public const int ROLE_MAX_BLUEPRINT_NUM = 100; 
		public const int ROLE_MAX_BUILDING_CAGE_NUM = 40; 
		public const int ROLE_MAX_BUILDING_HANGUP_NUM = 20; 
		public const int ROLE_MAX_BUILDING_NUM = 20; 
		public const int ROLE_MAX_CS_AWOLMSG_SYNC_NUM = 50; 
		public const int ROLE_MAX_DROP_LUCK_VALUE = 10; 
		public const int ROLE_MAX_EQUIP_SLOT_NUM = 6; 
		public const int ROLE_MAX_FETCHED_MAIL_NUM = 50; 
		public const int ROLE_MAX_FRIEND_NUM = 100; 
		public const int ROLE_MAX_GUIDE_GROUP_ID_NUM = 50; 
		public const int ROLE_MAX_MAIL_NUM = 16; 
		public const int ROLE_MAX_NAME_LEN = 25; 
		public const int ROLE_MAX_PET_NUM = 200; 
		public const int ROLE_MAX_RES_SCENE_LIST_NUM = 8; 
		public const int ROLE_MAX_SHORTCUT_SLOT_NUM = 2; 
		public const int ROLE_MAX_SKILL_NUM = 5; 
		public const int ROLE_MAX_STORAGE_GRID_NUM = 1; 
		public const int ROLE_MAX_TASK_BIT_NUM = 300; 
		public const int ROLE_MAX_TASK_MAIN_NUM = 1; 
		public const int ROLE_MAX_TASK_RUNNING_NUM = 8; 
		public const int ROLE_MAX_UNLOCK_PET_LIST_NUM = 300; 
		public const int ROLE_PET_MAX_CLONE_NUM = 10; 
		public const int ROLE_PET_MAX_SKILL_BOOK_NUM = 6; 
		public const int ROLE_PET_STATE_ALIVE = 0; 
		public const int ROLE_RAND_SHOP_MAX_GRID_NUM = 16; 
		public const int ROLE_TASK_MAX_NODE_NUM = 5; 

		//-------------
		// 房间
		//-------------
		public const int ROOM_PROP_ENCRYPT = 2; 
		public const int ROOM_PROP_MATCHING = 1; 
		public const int ROOM_PROP_NULL = 0; 
		public const int ROOM_PROP_OB_WITH_CARD_BOOK = 256; 
		public const int ROOM_PROP_WITH_BAN_ADVANCE = 32; 
		public const int ROOM_PROP_WITH_BAN_LOW = 8; 
		public const int ROOM_PROP_WITH_BAN_NORMAL = 16; 
		public const int ROOM_PROP_WITH_THEATER = 64; 
		public const int ROOM_PROP_WITH_THEATER_LOWER = 128; 
		public const int ROOM_TYPE_1V1 = 1; 
		public const int ROOM_TYPE_2V2 = 2; 
		public const int ROOM_TYPE_3V3 = 3; 
		public const int ROOM_TYPE_MAX = 4; 
		public const int ROOM_TYPE_MIN = 0; 

		//-------------
		// 符文类型
		//-------------
		public const int RUNETYPE_ARMOR_ENEMY_DMG_FIX = 2; 
		public const int RUNETYPE_ARMOR_HP_FIX = 3; 
		public const int RUNETYPE_ARMOR_MY_DMG_FIX = 1; 
		public const int RUNETYPE_BUFF_DURATION = 5; 
		public const int RUNETYPE_BUFF_EFFECT_PARAM = 9; 
		public const int RUNETYPE_BUFF_MAX_LAYER = 7; 
		public const int RUNETYPE_BUFF_RANGE_PARAM = 6; 
		public const int RUNETYPE_BUFF_TARGET_COUNT = 8; 
		public const int RUNETYPE_BUFF_TARGET_FILTER = 21; 
		public const int RUNETYPE_CMD_SKILL_CD = 11; 
		public const int RUNETYPE_CMD_SKILL_COST = 12; 
		public const int RUNETYPE_COM_SKILL_RANGE = 25; 
		public const int RUNETYPE_COM_SKILL_SCALE = 24; 
		public const int RUNETYPE_COM_SKILL_TARGET_FILTER = 26; 
		public const int RUNETYPE_END = 19; 
		public const int RUNETYPE_FIX_ATTR = 0; 
		public const int RUNETYPE_MULTI_EFFECT = 4; 
		public const int RUNETYPE_RUNE_LEVEL_JUMP = 18; 
		public const int RUNETYPE_SKILL_CD = 22; 
		public const int RUNETYPE_SKILL_RANGE = 23; 
		public const int RUNETYPE_SKILL_STAGE_ARMOR_MOD = 13; 
		public const int RUNETYPE_SKILL_STAGE_EFFECT_PARAM = 16; 
		public const int RUNETYPE_SKILL_STAGE_HIT_COUNT = 17; 
		public const int RUNETYPE_SKILL_STAGE_RANGE_PARAM = 15; 
		public const int RUNETYPE_SKILL_STAGE_TARGET_FILTER = 20; 
		public const int RUNETYPE_SUMMON_UNIT_LIFE_TIME = 10; 
		public const int RUNETYPE_UNIT_ATTR_MOD = 14; 
		public const int RUNETYPE_UNIT_DEAD_MINE = 27; 

		//-------------
		// 场景
		//-------------
		public const int SCENE_ACTOR_MONSTER = 2; 
		public const int SCENE_ACTOR_NONE = 0; 
		public const int SCENE_ACTOR_PLAYER = 1; 
		public const int SCENE_BIG_MAX_RES_LIST_NUM = 1500; 
		public const int SCENE_ELEMENT_INST_ENTER = 5; 
		public const int SCENE_ELEMENT_INST_EXIT = 6; 
		public const int SCENE_ELEMENT_MAX_HANG_ITEM_TYPE_MAX = 5; 
		public const int SCENE_ELEMENT_NONE = 0; 
		public const int SCENE_ELEMENT_OBS_TOWER = 4; 
		public const int SCENE_ELEMENT_PORTAL_POINT = 1; 
		public const int SCENE_ELEMENT_POWER_SATION = 3; 
		public const int SCENE_ELEMENT_STATE_BROKEN = 2; 
		public const int SCENE_ELEMENT_STATE_LOW_POWER = 3; 
		public const int SCENE_ELEMENT_STATE_NONE = 0; 
		public const int SCENE_ELEMENT_STATE_NORMAL = 1; 
		public const int SCENE_ELEMENT_TEMPLE = 2; 
		public const int SCENE_ELE_FUNC_AFK_ENHANCE = 2; 
		public const int SCENE_ELE_FUNC_LOCAL_PORTAL = 5; 
		public const int SCENE_ELE_FUNC_OPEN_SCENE_NAV = 4; 
		public const int SCENE_ELE_FUNC_REMOVE_FOG = 3; 
		public const int SCENE_ELE_FUNC_TIME_AWARD_ITEM = 1; 
		public const int SCENE_ELE_FUNC_TYPE_NONE = 0; 
		public const int SCENE_ELE_OPEN_BUILDING_LEVEL = 4; 
		public const int SCENE_ELE_OPEN_COST_ITEM = 3; 
		public const int SCENE_ELE_OPEN_FINISH_TASK = 5; 
		public const int SCENE_ELE_OPEN_PLAYER_LEVEL = 2; 
		public const int SCENE_ELE_OPEN_PORTAL_POINT = 1; 
		public const int SCENE_ELE_OPEN_TYPE_NONE = 0; 
		public const int SCENE_HUGE_MAX_RES_LIST_NUM = 3000; 
		public const int SCENE_MAX_ELEMENT_NUM = 80; 
		public const int SCENE_MAX_NPC_NUM = 60; 
		public const int SCENE_MEDIUM_MAX_RES_LIST_NUM = 800; 
		public const int SCENE_SMALL_MAX_RES_LIST_NUM = 200; 
		public const int SCENE_TYPE_DAILY_INST = 2; 
		public const int SCENE_TYPE_MAIN = 1; 
		public const int SCENE_TYPE_NONE = 0; 
		public const int SCOT_NONE = 0; 
		public const int SCOT_SELECT_POINT = 1; 

		//-------------
		// 伤害类型
		//-------------
		public const int SDT_ENERGY = 4; 
		public const int SDT_MAGIC = 2; 
		public const int SDT_PHYSICS = 1; 
		public const int SDT_SHIELD = 8; 
		public const int SEFX_RANDOM_NO_REPEAT = 1; 
		public const int SEFX_RANDOM_TAKE_TURN = 0; 

		//-------------
		// 技能能够选择目标的类型
		//-------------
		public const int SELECTTARGET_AI_MULTI_TARGET = 10; 
		public const int SELECTTARGET_AI_MULTI_TARGET_TURN = 13; 
		public const int SELECTTARGET_AI_TARGT = 32; 
		public const int SELECTTARGET_AI_TARGT_OR_SELF = 33; 
		public const int SELECTTARGET_ANTIAVISIBLE = 23; 
		public const int SELECTTARGET_ATTR_HIGHEST = 15; 
		public const int SELECTTARGET_ATTR_HIGHEST_RANDOM = 21; 
		public const int SELECTTARGET_ATTR_LOWEST = 6; 
		public const int SELECTTARGET_ATTR_RATIO_LOWEST = 7; 
		public const int SELECTTARGET_AUTO = 0; 
		public const int SELECTTARGET_AUTO_OFFSET = 19; 
		public const int SELECTTARGET_BASE_POINT_RAY = 4; 
		public const int SELECTTARGET_CAGE_TO_CURE = 34; 
		public const int SELECTTARGET_CLIENT_POINT = 2; 
		public const int SELECTTARGET_CLIENT_POINT_ATTR_HEIGHEST = 24; 
		public const int SELECTTARGET_CLIENT_TARGET_OR_SELF = 26; 
		public const int SELECTTARGET_EFFET_AREA_RANDOM = 36; 
		public const int SELECTTARGET_ENEMY_MAXIMUM = 9; 
		public const int SELECTTARGET_FILTER_IN_RANGE = 12; 
		public const int SELECTTARGET_FILTER_IN_RANGE_OR_SELF = 25; 
		public const int SELECTTARGET_FIXED_POINT = 3; 
		public const int SELECTTARGET_FORWARD_RECT = 29; 
		public const int SELECTTARGET_FORWARD_RECT_MAX_ENEMY = 28; 
		public const int SELECTTARGET_HERO = 37; 
		public const int SELECTTARGET_HS_CLIENT_POINT = 22; 
		public const int SELECTTARGET_MARK_COUNT_LOWEST = 18; 
		public const int SELECTTARGET_MID_ME_AND_TARGET = 17; 
		public const int SELECTTARGET_MOST_FOWAED_IN_RANGE = 20; 
		public const int SELECTTARGET_MYSELF = 1; 
		public const int SELECTTARGET_OBJ_ENEMY_MAXIMUM = 31; 
		public const int SELECTTARGET_SELECTED_MULTI_TARGETS = 16; 
		public const int SELECTTARGET_SET_POINT = 30; 
		public const int SELECTTARGET_SHIELD_HIGHEST = 14; 
		public const int SELECTTARGET_SHIELD_LOWEST = 11; 
		public const int SELECTTARGET_SHOOT_AUTO_CHG = 35; 
		public const int SELECTTARGET_SKILL_MARK_LOWEST = 27; 
		public const int SELECTTARGET_TO_CURE = 8; 
		public const int SELECTTARGET_USE_SELECTED_POINT = 5; 

		//-------------
		// 商店
		//-------------
		public const int SERVER_MAIL_BOX_MAX_SIZE = 128; 
		public const int SHOP_GOODS_TAG_HOT = 2; 
		public const int SHOP_GOODS_TAG_NEW = 1; 
		public const int SHOP_GOODS_TAG_NONE = 0; 
		public const int SHOP_REFRESH_MONEY_TYPE_MAX_NUM = 2; 

		//-------------
		// 简单技能类型
		//-------------
		public const int SIMP_SKILL_TYPE_CURVESHOOT = 4; 
		public const int SIMP_SKILL_TYPE_GATHER = 6; 
		public const int SIMP_SKILL_TYPE_GUIDE_SHOOT = 5; 
		public const int SIMP_SKILL_TYPE_LIGHTING = 2; 
		public const int SIMP_SKILL_TYPE_MAX = 8; 
		public const int SIMP_SKILL_TYPE_MELEE = 0; 
		public const int SIMP_SKILL_TYPE_MULTISHOOT = 3; 
		public const int SIMP_SKILL_TYPE_REAL_SHOOT = 7; 
		public const int SIMP_SKILL_TYPE_SHOOT = 1; 

		//-------------
		// 技能伤害类型
		//-------------
		public const int SKILLDMGRTYPE_LONG = 2; 
		public const int SKILLDMGRTYPE_NORM = 0; 
		public const int SKILLDMGRTYPE_SHORT = 1; 
		public const int SKILLDMGTYPE_ENERGY = 3; 
		public const int SKILLDMGTYPE_MAGIC = 1; 
		public const int SKILLDMGTYPE_PHYSICS = 0; 
		public const int SKILLDMGTYPE_SHIELD = 4; 

		//-------------
		// 技能效果类型
		//-------------
		public const int SKILLEFFECT_ACIDRAIN_AREA = 29; 
		public const int SKILLEFFECT_ADD_DROP_MINE = 28; 
		public const int SKILLEFFECT_ANTIAVISIBLE_AREA = 17; 
		public const int SKILLEFFECT_ATTR_ADD = 2; 
		public const int SKILLEFFECT_ATTR_RECOVER = 4; 
		public const int SKILLEFFECT_ATTR_RECOVER_BY_TARGETS_COUNT = 36; 
		public const int SKILLEFFECT_BREAK_ALL_SKILL = 58; 
		public const int SKILLEFFECT_BREAK_OTHER_SKILL = 69; 
		public const int SKILLEFFECT_BUFF_REMOVE = 5; 
		public const int SKILLEFFECT_BUFF_TRIGGER = 3; 
		public const int SKILLEFFECT_BULLET_COST = 78; 
		public const int SKILLEFFECT_CAHNGE_PROPERTY = 62; 
		public const int SKILLEFFECT_CAST_HERO_SKILL = 40; 
		public const int SKILLEFFECT_CHANGE_INVISIBILITY = 60; 
		public const int SKILLEFFECT_CLEAR_BUFF = 25; 
		public const int SKILLEFFECT_CMDSKILL_PROC = 33; 
		public const int SKILLEFFECT_CMDSKILL_STAGE = 32; 
		public const int SKILLEFFECT_CURE = 38; 
		public const int SKILLEFFECT_DAMAGE = 1; 
		public const int SKILLEFFECT_DEAD_FLY_BALL = 54; 
		public const int SKILLEFFECT_DELETE_SUMMON_UNIT = 77; 
		public const int SKILLEFFECT_DESTROY_SPELL_FIELD = 34; 
		public const int SKILLEFFECT_DISAPEAR = 15; 
		public const int SKILLEFFECT_DISAPEAR_TO_ENEMY = 23; 
		public const int SKILLEFFECT_FAKE_DEAD = 50; 
		public const int SKILLEFFECT_GUIDE = 10; 
		public const int SKILLEFFECT_HIDE_HEALTH_BAT = 71; 
		public const int SKILLEFFECT_HP_ABSORB = 48; 
		public const int SKILLEFFECT_INST_SHOW_HERO = 79; 
		public const int SKILLEFFECT_INVINCIBLE_AREA = 39; 
		public const int SKILLEFFECT_JUMP_UP = 61; 
		public const int SKILLEFFECT_KILL_SELF_SUMMON_UNIT = 57; 
		public const int SKILLEFFECT_LINK_UNIT = 27; 
		public const int SKILLEFFECT_MAX = 80; 
		public const int SKILLEFFECT_MINE_COLLECTOR_AREA = 30; 
		public const int SKILLEFFECT_MINE_GIVEN = 73; 
		public const int SKILLEFFECT_MODIFY_SKILL_PROPERTY = 37; 
		public const int SKILLEFFECT_MOVE = 8; 
		public const int SKILLEFFECT_MOVE_AND_STOP = 56; 
		public const int SKILLEFFECT_MOVE_TO_BASE = 52; 
		public const int SKILLEFFECT_MOVE_TO_TARGET = 45; 
		public const int SKILLEFFECT_MULTI_TARGET_STAGE_DAMAGE = 46; 
		public const int SKILLEFFECT_NONE = 0; 
		public const int SKILLEFFECT_RALLY_BEGIN = 19; 
		public const int SKILLEFFECT_RALLY_CHECK_END = 20; 
		public const int SKILLEFFECT_REFRESH_AI = 31; 
		public const int SKILLEFFECT_REMOVE_SIMPLE_STATE = 21; 
		public const int SKILLEFFECT_REPLACE_AI = 41; 
		public const int SKILLEFFECT_RESELECT_MULTI_TARGETS = 35; 
		public const int SKILLEFFECT_RESET_OBJ_SCALE = 53; 
		public const int SKILLEFFECT_ROTATE = 63; 
		public const int SKILLEFFECT_SAVE_ATTR = 24; 
		public const int SKILLEFFECT_SET_AI_TARGET = 51; 
		public const int SKILLEFFECT_SET_ARMOR_TYPE = 66; 
		public const int SKILLEFFECT_SET_BORN_POS = 64; 
		public const int SKILLEFFECT_SET_INVISIBLE_MAT_INDEX = 76; 
		public const int SKILLEFFECT_SET_KILLER_PLAYER_STATE = 74; 
		public const int SKILLEFFECT_SET_KILLER_TEAM_PLAYER_STATE = 75; 
		public const int SKILLEFFECT_SET_MOVE_TO_POS = 55; 
		public const int SKILLEFFECT_SET_OBJ_SCALE = 44; 
		public const int SKILLEFFECT_SET_U3DOBJ_VISIBLE = 49; 
		public const int SKILLEFFECT_SHIELD_ADD = 7; 
		public const int SKILLEFFECT_SIEGE_MODE = 6; 
		public const int SKILLEFFECT_SIMPLE_STATE = 12; 
		public const int SKILLEFFECT_SKILL_MAPPING_REMOVE = 14; 
		public const int SKILLEFFECT_SKILL_MAPPING_TRIGGER = 13; 
		public const int SKILLEFFECT_SPAWN_UNIT_IMMEDIAT = 65; 
		public const int SKILLEFFECT_SPECIAL_STATE = 16; 
		public const int SKILLEFFECT_SPELL_FIELD = 9; 
		public const int SKILLEFFECT_STABBED = 47; 
		public const int SKILLEFFECT_SUCIDE = 22; 
		public const int SKILLEFFECT_SUMMON_DESTORY = 18; 
		public const int SKILLEFFECT_SUMMON_NEUTRAL_UNIT = 42; 
		public const int SKILLEFFECT_SUMMON_UNIT = 11; 
		public const int SKILLEFFECT_SUMMON_UNIT2 = 59; 
		public const int SKILLEFFECT_SUMMON_UNIT_TO_KILLER = 43; 
		public const int SKILLEFFECT_TAUNT_BULLET = 26; 
		public const int SKILLEFFECT_TELEPORT = 72; 
		public const int SKILLEFFECT_TOWER_ADD_BUFF = 68; 
		public const int SKILLEFFECT_TOWER_CAST_SKILL = 67; 
		public const int SKILLEFFECT_TOWER_REMOVE_BUFF = 70; 

		//-------------
		// 技能属性
		//-------------
		public const int SKILLNATURE_FLAME = 1; 
		public const int SKILLNATURE_NULL = 0; 
		public const int SKILLNATURE_THUNDER = 2; 
		public const int SKILLNATURE_WATER = 3; 

		//-------------
		// 技能范围类型
		//-------------
		public const int SKILLRANGE_CIRCLE = 1; 
		public const int SKILLRANGE_FOWARD_RECT = 7; 
		public const int SKILLRANGE_HAS_BUFF_OBJ = 6; 
		public const int SKILLRANGE_NO_BUFF_OBJ = 5; 
		public const int SKILLRANGE_OBJ = 0; 
		public const int SKILLRANGE_OBJ_2D = 10; 
		public const int SKILLRANGE_OUTBUILDING = 8; 
		public const int SKILLRANGE_RADIUS_FIX_RECT = 9; 
		public const int SKILLRANGE_RAY = 4; 
		public const int SKILLRANGE_RECT = 2; 
		public const int SKILLRANGE_SECTOR = 3; 

		//-------------
		// 技能目标过滤2 类型
		//-------------
		public const int SKILLTF2_DEFAULT = 0; 
		public const int SKILLTF2_UNIT_ANTI_INVISIBLE = 32; 
		public const int SKILLTF2_UNIT_GRASS = 512; 
		public const int SKILLTF2_UNIT_INVISIBALE = 8; 
		public const int SKILLTF2_UNIT_NOT_ARMOR_BUILDING = 2; 
		public const int SKILLTF2_UNIT_NOT_CANT_MOVE = 4; 
		public const int SKILLTF2_UNIT_NOT_HERO = 1; 
		public const int SKILLTF2_UNIT_NOT_ME = 64; 
		public const int SKILLTF2_UNIT_NOT_SAME_UNIT = 128; 
		public const int SKILLTF2_UNIT_NOT_SUPPORT_UNIT = 256; 
		public const int SKILLTF2_UNIT_STONE = 2048; 
		public const int SKILLTF2_UNIT_VISIBLE = 16; 
		public const int SKILLTF2_UNIT_WOOD = 1024; 

		//-------------
		// 技能目标过滤 类型
		//-------------
		public const int SKILLTF_AIR = 32; 
		public const int SKILLTF_BUILDING = 8; 
		public const int SKILLTF_DEFAULT = 0; 
		public const int SKILLTF_ENEMY = 128; 
		public const int SKILLTF_GROUND = 16; 
		public const int SKILLTF_MYSELF = 1; 
		public const int SKILLTF_SUMMON = 64; 
		public const int SKILLTF_TEAMMATE = 2; 
		public const int SKILLTF_UNIT = 4; 
		public const int SKILLTF_UNIT_BEAST = 32768; 
		public const int SKILLTF_UNIT_BIOLOGY = 4096; 
		public const int SKILLTF_UNIT_DEVA = 8192; 
		public const int SKILLTF_UNIT_MECHANICAL = 2048; 
		public const int SKILLTF_UNIT_MORTAL = 16384; 
		public const int SKILLTF_UNIT_NEUTRAL = 1024; 
		public const int SKILLTF_UNIT_PET = 65536; 

		//-------------
		// 技能类型
		//-------------
		public const int SKILLTYPE_COMMON = 0; 
		public const int SKILLTYPE_COMMON_SHOOT_ATK = 5; 
		public const int SKILLTYPE_GUIDE = 1; 
		public const int SKILLTYPE_GUIDE_CURE = 2; 
		public const int SKILLTYPE_GUIDE_SHOOT_ATK = 6; 
		public const int SKILLTYPE_MAX = 7; 
		public const int SKILLTYPE_MULTI_GUIDE = 4; 
		public const int SKILLTYPE_TURRET = 3; 

		//-------------
		// 皮肤
		//-------------
		public const int SKIN_SPEC_TYPE_CHUNJIE = 3; 
		public const int SKIN_SPEC_TYPE_LINDONGJIE = 2; 
		public const int SKIN_SPEC_TYPE_NORMAL = 0; 
		public const int SKIN_SPEC_TYPE_QINGRENJIE = 4; 
		public const int SKIN_SPEC_TYPE_WANSHENGJIE = 1; 
		public const int SKIN_TAG_0 = 0; 
		public const int SKIN_TAG_1 = 1; 
		public const int SKIN_TAG_2 = 2; 
		public const int SKIN_TAG_3 = 3; 

		//-------------
		// 小地图标记类型
		//-------------
		public const int SMALL_MAP_ITEM_TYPE_BOSS = 2; 
		public const int SMALL_MAP_ITEM_TYPE_ELITES = 14; 
		public const int SMALL_MAP_ITEM_TYPE_ELITES_ND = 15; 
		public const int SMALL_MAP_ITEM_TYPE_ENEMY = 4; 
		public const int SMALL_MAP_ITEM_TYPE_GRAVESTONE = 16; 
		public const int SMALL_MAP_ITEM_TYPE_HERO = 1; 
		public const int SMALL_MAP_ITEM_TYPE_HOME = 13; 
		public const int SMALL_MAP_ITEM_TYPE_MISSION_FORCE_POINT = 7; 
		public const int SMALL_MAP_ITEM_TYPE_MISSION_MAIN_POINT = 6; 
		public const int SMALL_MAP_ITEM_TYPE_MISSION_NPC_FORCE = 9; 
		public const int SMALL_MAP_ITEM_TYPE_MISSION_NPC_GOING = 11; 
		public const int SMALL_MAP_ITEM_TYPE_MISSION_NPC_MAIN = 8; 
		public const int SMALL_MAP_ITEM_TYPE_MISSION_NPC_UNKOWN = 10; 
		public const int SMALL_MAP_ITEM_TYPE_NPC = 5; 
		public const int SMALL_MAP_ITEM_TYPE_PET = 3; 
		public const int SMALL_MAP_ITEM_TYPE_TRANSFER = 12; 

		//-------------
		// 技能映射条件
		//-------------
		public const int SMC_CALC_CLIENT_SELECT = 10; 
		public const int SMC_CALC_MAX = 13; 
		public const int SMC_CLIENT_SELECT = 5; 
		public const int SMC_EVIL_ENERGY = 8; 
		public const int SMC_HAS_BUFF = 4; 
		public const int SMC_HERO_SKILL_COUNTER = 3; 
		public const int SMC_NO_COND = 0; 
		public const int SMC_RUNE_MAP_SKILL = 9; 
		public const int SMC_SELF_TARGET_ATTR_COMPARE = 6; 
		public const int SMC_SKILL_COUNTER = 11; 
		public const int SMC_TARGET_ARMOR = 1; 
		public const int SMC_TARGET_DISTANCE = 2; 
		public const int SMC_TARGET_FILTER = 12; 
		public const int SMC_UNIT_LEVEL = 7; 

		//-------------
		// 射击类型
		//-------------
		public const int SST_DEFAULT = 0; 
		public const int SST_FIX_SPD_BULLET = 1; 
		public const int SST_FIX_SPD_POINT_BULLET = 2; 
		public const int SST_REAL_BULLET = 3; 

		//-------------
		// 技能施放类型
		//-------------
		public const int ST_TYPE_BATTLEMODE = 14; 
		public const int ST_TYPE_BREATH = 7; 
		public const int ST_TYPE_CHANGE_MULTISHOOT = 28; 
		public const int ST_TYPE_COMBAT = 8; 
		public const int ST_TYPE_CURVESHOOT = 6; 
		public const int ST_TYPE_DRONE = 20; 
		public const int ST_TYPE_FIRST_LIGHTING_ATK = 23; 
		public const int ST_TYPE_GATHER = 33; 
		public const int ST_TYPE_GUIDE = 12; 
		public const int ST_TYPE_GUIDE_CURVE = 13; 
		public const int ST_TYPE_GUIDE_SHOOT = 32; 
		public const int ST_TYPE_JUMP = 9; 
		public const int ST_TYPE_LIGHTING = 2; 
		public const int ST_TYPE_MELEE = 26; 
		public const int ST_TYPE_MORPH = 29; 
		public const int ST_TYPE_MULTISHOOT = 10; 
		public const int ST_TYPE_MULTI_CHAIN = 15; 
		public const int ST_TYPE_MULTI_EJECTION = 24; 
		public const int ST_TYPE_MULT_LIGHTING = 19; 
		public const int ST_TYPE_MULT_LIGHTING_ASYNC = 31; 
		public const int ST_TYPE_MULT_PROJECTILE = 18; 
		public const int ST_TYPE_MULT_TARGETS_SHOOT = 21; 
		public const int ST_TYPE_MUL_ONE_CHAIN = 16; 
		public const int ST_TYPE_NONE = 0; 
		public const int ST_TYPE_OUT_GROUND = 25; 
		public const int ST_TYPE_PROJECTILE = 5; 
		public const int ST_TYPE_REAL_SHOOT = 34; 
		public const int ST_TYPE_SHOOT = 1; 
		public const int ST_TYPE_SIEGE = 4; 
		public const int ST_TYPE_SIMPLEAREA = 11; 
		public const int ST_TYPE_SNIPE = 30; 
		public const int ST_TYPE_SPECIAL_ANIM_AREA = 22; 
		public const int ST_TYPE_TURRET = 3; 
		public const int ST_TYPE_TURRET_ANIM = 17; 
		public const int ST_TYPE_UNDER_GROUND = 27; 

		//-----------------
		// 任务
		//-----------------
		public const int TASK_ACCEPT_TYPE_AREA = 3; 
		public const int TASK_ACCEPT_TYPE_AUTO = 1; 
		public const int TASK_ACCEPT_TYPE_DEAD_AUTO = 5; 
		public const int TASK_ACCEPT_TYPE_NPC = 2; 
		public const int TASK_ACCEPT_TYPE_NPC_LONG = 4; 
		public const int TASK_AWARD_TYPE_AUTO = 1; 
		public const int TASK_AWARD_TYPE_MANUAL = 3; 
		public const int TASK_AWARD_TYPE_NPC = 2; 
		public const int TASK_AWARD_TYPE_NPC_LONG = 4; 
		public const int TASK_MAX_CONF_ID = 32000; 
		public const int TASK_NDOE_TYPE_GATHER_ITEM = 15; 
		public const int TASK_NDOE_TYPE_GATHER_RESOURCE = 16; 
		public const int TASK_NDOE_TYPE_KILL_MONSTER = 3; 
		public const int TASK_NDOE_TYPE_NPC_LONG = 18; 
		public const int TASK_NDOE_TYPE_PLAYER_TRANSFER = 17; 
		public const int TASK_NODE_TYPE_ACTOR_SKILL_LEVEL = 12; 
		public const int TASK_NODE_TYPE_BUILDING_LEVEL_UP = 7; 
		public const int TASK_NODE_TYPE_COLLECT_ITEM = 4; 
		public const int TASK_NODE_TYPE_ENTER_AREA = 14; 
		public const int TASK_NODE_TYPE_EQUIP_LEVEL_UP = 9; 
		public const int TASK_NODE_TYPE_LEVEL_UP = 1; 
		public const int TASK_NODE_TYPE_MAKE_BUILDING = 6; 
		public const int TASK_NODE_TYPE_MAKE_ITEM_NUM = 8; 
		public const int TASK_NODE_TYPE_NONE = 0; 
		public const int TASK_NODE_TYPE_NPC_DIALOG = 13; 
		public const int TASK_NODE_TYPE_PET_DEVOUR = 20; 
		public const int TASK_NODE_TYPE_PET_FIGHT = 19; 
		public const int TASK_NODE_TYPE_PET_HATCH = 10; 
		public const int TASK_NODE_TYPE_PET_LEVEL_UP = 2; 
		public const int TASK_NODE_TYPE_SUBMIT_ITEM = 5; 
		public const int TASK_NODE_TYPE_UNLOCK_BLUEPRINT = 11; 
		public const int TASK_NPC_DLOG_TYPE_ACCEPT = 1; 
		public const int TASK_NPC_DLOG_TYPE_AWARD = 2; 
		public const int TASK_NPC_DLOG_TYPE_BATTLE = 4; 
		public const int TASK_NPC_DLOG_TYPE_MIN = 0; 
		public const int TASK_NPC_DLOG_TYPE_NORMAL = 3; 
		public const int TASK_NPC_DLOG_TYPE_TIMELINE = 5; 
		public const int TASK_NPC_STATE_ACCEPT = 1; 
		public const int TASK_NPC_STATE_AWARD = 3; 
		public const int TASK_NPC_STATE_INIT = 2; 
		public const int TASK_NPC_STATE_MIN = 0; 
		public const int TASK_STATE_AWARD = 10; 
		public const int TASK_STATE_CAN_ACCEPT = 1; 
		public const int TASK_STATE_FINISH = 3; 
		public const int TASK_STATE_INIT = 2; 
		public const int TASK_STATE_NONE = 0; 
		public const int TASK_TRACE_BLUEPRINT = 2; 
		public const int TASK_TRACE_BUILDING = 4; 
		public const int TASK_TRACE_CANCEL = 0; 
		public const int TASK_TRACE_ITEM_COMPOSE = 5; 
		public const int TASK_TRACE_ROLE_SKILL = 3; 
		public const int TASK_TRACE_TASK = 1; 
		public const int TASK_TYPE_ACHV = 4; 
		public const int TASK_TYPE_BRANCH = 2; 
		public const int TASK_TYPE_DAILY = 3; 
		public const int TASK_TYPE_MAIN = 1; 

		//-----------------
		// 卡牌路线偏向策略
		//-----------------
		public const int TENDENCY_BUILDING = 1; 
		public const int TENDENCY_TEAM_ENEMY = 0; 
		public const int TENDENCY_TEAM_NUETUAL = 1; 
		public const int TENDENCY_UNIT = 0; 

		//-----------------
		// 目标高度类型
		//-----------------
		public const int THT_AIR = 2; 
		public const int THT_LAND = 1; 
		public const int THT_LAND_AIR = 3; 

		//-----------------
		// 技能触发事件
		//-----------------
		public const int TRIGGEREVENT_AI_TRIGGER = 4; 
		public const int TRIGGEREVENT_ATTACK_BEGIN = 3; 
		public const int TRIGGEREVENT_BE_DAMAGED = 12; 
		public const int TRIGGEREVENT_BORN = 7; 
		public const int TRIGGEREVENT_CD_AUTO = 10; 
		public const int TRIGGEREVENT_CLIENT_TRIGGER = 9; 
		public const int TRIGGEREVENT_COMMANDER = 13; 
		public const int TRIGGEREVENT_DEATH = 8; 
		public const int TRIGGEREVENT_ENTER_BATTLE_AUTO = 11; 
		public const int TRIGGEREVENT_ENTER_BATTLE_STATE = 6; 
		public const int TRIGGEREVENT_FIRST_FINDTARGET = 1; 
		public const int TRIGGEREVENT_MEET_ENEMY_AUTO = 14; 
		public const int TRIGGEREVENT_NONE = 0; 
		public const int TRIGGEREVENT_NO_ENEMY_IN_RANGE = 5; 
		public const int TRIGGEREVENT_TARGET_CHG = 2; 
		public const int TRIGGER_TYPE_FRISTLOGIN = 2; 
		public const int TRIGGER_TYPE_KILLMONSTER = 0; 
		public const int TRIGGER_TYPE_MEETBOSS = 3; 
		public const int TRIGGER_TYPE_MEETNPC = 4; 
		public const int TRIGGER_TYPE_ZONE = 1; 

		//----------------------
		// 1v1 3v3的主动技能个数上限
		//----------------------
		//最多6个主动技能
		public const int U1_SKILL_NUM_MAX = 6; 
		//每队中的最大玩家带的英雄数量
		public const int U1_TEAM_PLAYER_UNIT_MAX = 4; 
		public const int U1_TEAM_UNIT_MAX = 8; 

		//-----------------
		// 单位显示优先级
		//-----------------
		public const int UDPT_BUILDING = 0; 
		public const int UDPT_HERO = 1; 
		public const int UDPT_HIGH = 2; 
		public const int UDPT_LOW = 4; 
		public const int UDPT_MEDIUM = 3; 
		public const int UFCT_DEVOUR_CONTROLLER = 2; 
		public const int UFCT_DRONE_CONTROLLER = 1; 
		public const int UFCT_NONE = 0; 
		public const int UHPT_BUILDING = 1; 
		public const int UHPT_HERO = 2; 
		public const int UHPT_NONE = 3; 
		public const int UHPT_NORMAL = 0; 

		//-----------------
		// 界面音效
		//-----------------
		public const int UI_ACHIVEMENT_AWARD = 47; 
		public const int UI_AUDIOTYPE_MAX = 99; 
		public const int UI_AUDIOTYPE_MIN = 0; 
		public const int UI_AWARD_HElICOPTER_AUDIO = 28; 
		public const int UI_AWARD_OPEN_BOX_AUDIO = 30; 
		public const int UI_AWARD_SKIP_ANIMATION_AUDIO = 29; 
		public const int UI_BACK_BUTTON_PRESS_AUDIO = 3; 
		public const int UI_BALL_SWITCH_AUDIO = 17; 
		public const int UI_BUY_GOOD_AUDIO = 27; 
		public const int UI_CARD_RECRUIT_SUCCESS_AUDIO = 40; 
		public const int UI_CHAMP_RACE_SELECT = 42; 
		public const int UI_CHAMP_SCENE_LOADING = 41; 
		public const int UI_CHAMP_UNIT_SELECT = 43; 
		public const int UI_CHECK_BOX_PRESS_AUDIO = 33; 
		public const int UI_COUNTDOWN_END_AUDIO = 21; 
		public const int UI_COUNTDOWN_START_AUDIO = 20; 
		public const int UI_ERROR_HINT_AUDIO = 18; 
		public const int UI_GET_AWARD = 48; 
		public const int UI_HINT_POPOUT_AUDIO = 11; 
		public const int UI_HINT_POPOUT_CANCEL_AUDIO = 13; 
		public const int UI_HINT_POPOUT_OK_AUDIO = 12; 
		public const int UI_INPUTFIELD_ACTIVE_AUDIO = 14; 
		public const int UI_ITEM_SWITCHOVER_AUDIO = 38; 
		public const int UI_LEVEL_UP_ITEM_AUDIO = 35; 
		public const int UI_LEVEL_UP_WINDOW_AUDIO = 34; 
		public const int UI_LIST_IN_AUDIO = 22; 
		public const int UI_LIST_OUT_AUDIO = 23; 
		public const int UI_LOADING_AUDIO = 19; 
		public const int UI_MATCHING_ENTER_AUDIO = 44; 
		public const int UI_MATCHING_PITCH_ON_AUDIO = 45; 
		public const int UI_MODULE_TYPE_NONE = 0; 
		public const int UI_NORMAL_BUTTON_PRESS_AUDIO = 1; 
		public const int UI_OK_BUTTON_PRESS_AUDIO = 16; 
		public const int UI_PREPARE_FORBID = 46; 
		public const int UI_REFRESH_ITEM_AUDIO = 39; 
		public const int UI_REFRESH_LIST_AUDIO = 31; 
		public const int UI_RUNE_ADD_RUNE_AUDIO = 32; 
		public const int UI_RUNE_ROLL_TRUN_AUDIO = 26; 
		public const int UI_SELECTED_PRESS_AUDIO = 2; 
		public const int UI_SWITCHOVER_AUDIO = 25; 
		public const int UI_TARGET_DELETE_AUDIO = 15; 
		public const int UI_TARGET_PICK_AUDIO = 9; 
		public const int UI_TARGET_UNPICK_AUDIO = 10; 
		public const int UI_UNIT_CLOSED_AUDIO = 8; 
		public const int UI_UNIT_FULL_AUDIO = 6; 
		public const int UI_UNIT_PICK_AUDIO = 4; 
		public const int UI_UNIT_PICK_CANCEL_AUDIO = 5; 
		public const int UI_UNIT_UNFOLD_AUDIO = 7; 
		public const int UI_UNLOAD_RUNE_AUDIO = 37; 
		public const int UI_USE_RUNE_AUDIO = 36; 
		public const int UI_WINDOW_OPEN_AUDIO = 24; 

		//-----------------
		// 单位模型类型
		//-----------------
		public const int UMT_2D_ANIMATOR = 2; 
		public const int UMT_MIN = 0; 
		public const int UMT_NORMAL = 1; 

		//-------------------------
		// 会影响单位表现的特殊状态
		//-------------------------
		public const int UNITSPS_CORROSION = 3; 
		public const int UNITSPS_ELECTRIC = 5; 
		public const int UNITSPS_MAX = 3; 
		public const int UNITSPS_MIND_CTRL = 4; 
		public const int UNITSPS_STONE = 1; 
		public const int UNITSPS_STUN = 2; 

		//-------------------------
		// 单位简单状态
		//-------------------------
		public const int UNITSS_BAN_MANUAL_SKILL = 16; 
		public const int UNITSS_BAN_SELECT_INVISIBLE = 20; 
		public const int UNITSS_CANT_ACTION = 2; 
		public const int UNITSS_CANT_ANTIINVISIBLE = 22; 
		public const int UNITSS_CANT_BE_SELECTED = 21; 
		public const int UNITSS_CANT_BE_TARGET = 4; 
		public const int UNITSS_CANT_CAST_SKILL = 17; 
		public const int UNITSS_CANT_CAST_SKILL_HOLD = 5; 
		public const int UNITSS_CANT_MOVE = 1; 
		public const int UNITSS_DONT_TURN = 19; 
		public const int UNITSS_FORCE_VISIBLE = 8; 
		public const int UNITSS_HERO_SKILL_READY = 10; 
		public const int UNITSS_HP_ABSORB = 18; 
		public const int UNITSS_IMMUBNE_CONTROL = 6; 
		public const int UNITSS_IMMUBNE_DEAD = 14; 
		public const int UNITSS_INVINCIBLE = 11; 
		public const int UNITSS_MAX = 25; 
		public const int UNITSS_MIN = 0; 
		public const int UNITSS_MIND_CTRL = 15; 
		public const int UNITSS_MINE_DROPPER = 13; 
		public const int UNITSS_RALLY = 9; 
		public const int UNITSS_SHIELD_UP = 23; 
		public const int UNITSS_TURRET = 3; 
		public const int UNITSS_UNDERGROUND = 12; 
		public const int UNITSS_UNIT_IN_MAIN_CITY = 24; 

		//-------------------------
		// 单位类型标记
		//-------------------------
		public const int UNITTF_AIR_BLOCK = 2; 
		public const int UNITTF_AIR_DAMAGE = 32; 
		public const int UNITTF_BUILDING = 8; 
		public const int UNITTF_GROUND_BLOCK = 1; 
		public const int UNITTF_GROUND_DAMAGE = 16; 
		public const int UNITTF_SUMMON = 64; 
		public const int UNITTF_UNIT = 4; 
		public const int UNITTF_UNIT_BEAST = 2048; 
		public const int UNITTF_UNIT_BIOLOGY = 256; 
		public const int UNITTF_UNIT_DEVA = 512; 
		public const int UNITTF_UNIT_GATHER = 16384; 
		public const int UNITTF_UNIT_HERO = 128; 
		public const int UNITTF_UNIT_MECHANICAL = 4096; 
		public const int UNITTF_UNIT_MORTAL = 1024; 
		public const int UNITTF_UNIT_NPC = 8192; 
		public const int UNITTF_UNIT_PET = 32768; 
		public const int UNITTYPE_BIG_UNIT = 4; 
		public const int UNITTYPE_BUILDING = 1; 
		public const int UNITTYPE_GATHER_UNIT_GRASS = 32; 
		public const int UNITTYPE_GATHER_UNIT_STONE = 128; 
		public const int UNITTYPE_GATHER_UNIT_WOOD = 64; 
		public const int UNITTYPE_MID_UNIT = 8; 
		public const int UNITTYPE_NPC_UNIT = 16; 
		public const int UNITTYPE_SMALL_UNIT = 2; 

		//-------------------------
		// 单位出生表现
		//-------------------------
		public const int UNIT_BORN_ANIM = 4; 
		public const int UNIT_BORN_ANIM_RANDOM_START_FRAME = 11; 
		public const int UNIT_BORN_DISAPEAR = 6; 
		public const int UNIT_BORN_DRONE_CARRIER = 7; 
		public const int UNIT_BORN_FALL = 1; 
		public const int UNIT_BORN_MOVE = 2; 
		public const int UNIT_BORN_MOVE_FROM_SUMMONER = 8; 
		public const int UNIT_BORN_MOVE_FROM_SUMMONER_TARGET = 10; 
		public const int UNIT_BORN_NORM = 0; 
		public const int UNIT_BORN_TEAM_MIRROR = 5; 
		public const int UNIT_BORN_TOWER = 3; 
		public const int UNIT_BORN_UPDATE_NEUTRAL_ROTATION = 9; 

		//-------------------------
		// 单位死亡表现
		//-------------------------
		public const int UNIT_DEAD_BURN = 2; 
		public const int UNIT_DEAD_DEVOUR = 5; 
		public const int UNIT_DEAD_DISAPPEAR = 6; 
		public const int UNIT_DEAD_DISAPPEAR_MINE = 8; 
		public const int UNIT_DEAD_MORPH = 7; 
		public const int UNIT_DEAD_NORM = 0; 
		public const int UNIT_DEAD_PHISCS = 1; 
		public const int UNIT_DEAD_STONE = 3; 
		public const int UNIT_DEAD_SUCIDE = 4; 
		public const int UNIT_DEAD_SWITCH_PET = 10; 
		public const int UNIT_DEAD_TRANSFORM_DEAD = 9; 

		//-------------------------
		// 上场部署位置
		//-------------------------
		public const int UPOS_FIGHT = 0; 
		public const int UPOS_SUPPORT = 1; 
		public const int UPT_CLICKABLE = 2; 
		public const int UPT_NONE = 0; 
		public const int UPT_RAGDOLL = 1; 

		//-------------------------
		// 单位渲染品质等级
		//-------------------------
		public const int URQL_L = 1; 
		public const int URQL_L_BAKED = 3; 
		public const int URQL_O = 0; 
		public const int URQL_RESERVED = 5; 
		public const int URQL_S = 2; 
		public const int URQL_S_BAKED = 4; 

		//-------------------------
		// 单位转向类型
		//-------------------------
		public const int UTT_DONT_TURN = 4; 
		public const int UTT_MIN = 0; 
		public const int UTT_NORMAL = 1; 
		public const int UTT_ONLY_TURRET = 2; 
		public const int UTT_ONLY_TURRET_NO_SCAN = 5; 
		public const int UTT_SOUTHEAST_TURN = 8; 
		public const int UTT_SOUTHWEST_TURN = 7; 
		public const int UTT_SOUTH_RANDOM = 9; 
		public const int UTT_SOUTH_TURN = 6; 
		public const int UTT_WITH_TURRET = 3; 

		//-------------------------
		// 武器类型
		//-------------------------
		public const int WEAPON_TYPE_ARCH = 5; 
		public const int WEAPON_TYPE_GUN = 6; 
		public const int WEAPON_TYPE_KNIFE = 2; 
		public const int WEAPON_TYPE_NONE = 0; 
		public const int WEAPON_TYPE_PUNCH = 1; 
		public const int WEAPON_TYPE_SHIELD = 4; 
		public const int WEAPON_TYPE_SPEAR = 3; 
	}
}
