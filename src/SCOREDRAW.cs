/*
 * Keeps score, lives, shield and bomb count and writes them into UI Text fields each frame.
 * Enemies reach it through the object named Text_Scoree, calling pointpluss when destroyed and
 * shieldMinus_2 on contact with the player. Update advances a clock and a counter, redraws the
 * status and a rotating text line, and regenerates the shield. When the shield goes negative it
 * spends a life and returns the player to the origin, and when lives run out it loads the gameover
 * scene. The rotating line switches on elapsed time and, late enough, shows an entry picked by the
 * counter.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SCOREDRAW : MonoBehaviour {

	public Text textdraw_1;
	public Text textdraw_2;
	public Text textdraw_3;
	public Text textdraw_4;
	public Text textdraw_5;
	/// <summary>
	/// Seconds accumulated from deltaTime since this component's first Update; randname switches
	/// its lines on it.
	/// </summary>
	public float clock = 0f;
	public int score = 0;
	/// <summary>
	/// Lives: one is spent each time the shield falls below zero, and below 1 the gameover scene
	/// loads.
	/// </summary>
	public int healts = 5;
	/// <summary>
	/// Index into names, advanced in Update and wrapped to 0 once it passes maxx.
	/// </summary>
	public int num = 0;
	/// <summary>
	/// Matches the highest case in names, 225.
	/// </summary>
	public int maxx = 225;
	/// <summary>
	/// Shown as a percent in the status text; it regenerates toward 100 and drops through the
	/// shieldMinus methods.
	/// </summary>
	public float shield = 80f;
	public int gunpower = 10;
	public int bombnum = 3;
	public Transform explosion_1;
	/// <summary>
	/// serules_1 and serules_2 are the amounts shieldMinus_1 and shieldMinus_2 subtract.
	/// </summary>
	public int serules_1 =10;
	public int serules_2 =10;
	public int serules_3 =10;
	public int serules_4 =10;
	public int serules_5 =10;

	void Start () {

		
	}
	

	void Update () {


		float[] spectrum = AudioListener.GetSpectrumData (256, 0, FFTWindow.BlackmanHarris);
		clock += Time.deltaTime;

		// A quiet frame, with bin 3 at or below 0.08, advances num by one.
		if(spectrum [3] <= 0.08f)
		 num++;

		// The cast truncates, so this adds nothing for any frame shorter than one second.
		num += (int)Time.deltaTime;

		// Both draws run before the random step and the wrap below, so the entry shown uses num as
		// it stands after the quiet-frame step.
		WTTCTF_1 ();
		WTTCTF_2 ();
		// Float Random.Range includes both ends, so values up to 8 out of 0 to 10 give about an 80
		// percent chance of a further step.
		if(Random.Range(0f,10f) <= 8)
			num++;

		// Once num passes 225 it restarts at 0, staying within the table in names.
		if(num > maxx)
			num = 0;

		// Regenerates 4 points per second below 100, so an empty shield refills in about 25
		// seconds; one frame may overshoot 100 slightly.
		if(shield < 100)
			shield += Time.deltaTime*4;

		// Checked after regeneration, so a frame's regen can lift a small negative back to zero.
		// Example: from 80, eight quick hits of 10 leave 0, which does not trigger; a ninth makes
		// it negative.
		if (shield < 0) {
			

			// Refills the shield and spends a life; the first explosion marks where the player
			// was, the player is moved to the world origin, and the second explosion marks the
			// origin.
			shield = 100;
			healts--;

			Transform _player = GameObject.Find("PLAYER").transform;
			Instantiate(explosion_1,_player.transform.position,Quaternion.identity);
			_player.transform.position = Vector3.zero;
			Instantiate(explosion_1,_player.transform.position,Quaternion.identity);
		}

		if (healts < 1) {
			Application.LoadLevel ("gameover");
			// Setting healts to 10 after the load request makes this test false on any further
			// Update this component runs.
			healts = 10;
		}
	}


	public void shieldMinus_1()
	{
		// Lowers the shield by serules_1; nothing here clamps it, and Update handles a value below
		// zero.
		shield -= serules_1;
	}
	public void shieldMinus_2()
	{
		// Called by AI2 and AI_3 on contact with PLAYER; at the default 10 each contact costs ten
		// shield points.
		shield -= serules_2;
	}

	public void pointpluss()
	{
		// The integer range excludes 100, so each call adds 100 to 199 points.
		score += Random.Range(0,100)+100;
	}
	public void WTTCTF_1()
	{
		// F0 rounds the shield to a whole number, so 79.6 shows as 80%.
		textdraw_1.text = "score: " + score + "\nHealts: " + healts + "\nShield: " + shield.ToString ("F0")+ "%" + "\nBomb: " + bombnum;
	}

	public void WTTCTF_2()
	{
		// Shows randname's line, which moves from fixed lines to entries from names as clock
		// grows.
		textdraw_2.text = randname ();
	}

	public void WTTCTF_3()
	{
		// WTTCTF_3 to WTTCTF_5 each write the same fixed label into their own Text field, and
		// Update calls none of them.
		textdraw_3.text = "X:" ;
	}
	public void WTTCTF_4()
	{
		textdraw_4.text = "X:" ;
	}
	public void WTTCTF_5()
	{
		textdraw_5.text = "X:" ;
	}

	public int bombnumget()
	{
		return bombnum;
	}
	public bool bombnummin()
	{
		// Uses a bomb and returns true when the count is nonzero; at zero it returns false and
		// leaves the count unchanged.
		if(bombnum != 0)
		{
			bombnum--;
			return true;
		}
		else
			return false;
	}

	/// <summary>
	/// Picks a line from clock in seconds, and the first matching branch wins. Below 10 the first
	/// line shows, from 10 to 20 the second, after 20 up to 23 the third, and after 23 the greeting
	/// that follows num.
	/// </summary>
	public string randname()
	{
		if (clock < 10) {
						return "OptimNULL           Function 2015";
				} else if (clock >= 10 && clock <= 20) {
						return "by: Zemrik^Pollwaves";
						
				} else if (clock >= 20 && clock <= 23) {
						return "Music by: Tovald";
						
				} else if (clock >= 23) {
						// The entry is chosen by the current num through names.
						return "Greeting: " + names ();
				}


		// The branches above cover every number, so this null is reached only when clock is NaN.
		return null;
		
	}

	public string names()
	{
		// num selects the entry directly, case n for n from 0 to 225, which is why maxx is 225.
		switch (num) {
		case 0 :
			return "Greet000\t" ;
			break;
		case 1 :
			return "Greet001\t" ;
			break;
		case 2:
			return "Greet002\t" ;
			break;
		case 3:
			return "Greet003\t" ;
			break;
		case 4:
			return "Greet004\t" ;
			break;
		case 5:
			return "Greet005\t" ;
			break;
		case 6:
			return "Greet006\t" ;
			break;
		case 7:
			return "Greet007\t" ;
			break;
		case 8:
			return "Greet008\t" ;
			break;
		case 9 :
			return "Greet009\t" ;
			break;
		case 10:
			return "Greet010\t" ;
			break;
		case 11:
			return "Greet011\t" ;
			break;
		case 12:
			return "Greet012\t" ;
			break;
		case 13:
			return "Greet013\t" ;
			break;
		case 14:
			return "Greet014\t" ;
			break;
		case 15:
			return "Greet015" ;
			break;
		case 16:
			return "Greet016\t" ;
			break;
		case 17:
			return "Greet017\t" ;
			break;
		case 18:
			return "Greet018\t" ;
			break;
		case 19:
			return "Greet019\t" ;
			break;
		case 20:
			return "Greet020\t" ;
			break;
		case 21:
			return "Greet021\t" ;
			break;
		case 22:
			return "Greet022\t" ;
			break;
		case 23:
			return "Greet023\t" ;
			break;
		case 24:
			return "Greet024\t" ;
			break;
		case 25:
			return "Greet025\t" ;
			break;
		case 26:
			return "Greet026\t" ;
			break;
		case 27:
			return "Greet027\t" ;
			break;
		case 28:
			return "Greet028\t" ;
			break;
		case 29:
			return "Greet029\t" ;
			break;
		case 30:
			return "Greet030\t" ;
			break;
		case 31:
			return "Greet031\t" ;
			break;
		case 32:
			return "Greet032\t" ;
			break;
		case 33:
			return "Greet033\t" ;
			break;
		case 34:
			return "Greet034\t" ;
			break;
		case 35:
			return "Greet035\t" ;
			break;
		case 36:
			return "Greet036\t" ;
			break;
		case 37:
			return "Greet037\t" ;
			break;
		case 38:
			return "Greet038\t" ;
			break;
		case 39:
			return "Greet039\t" ;
			break;
		case 40:
			return "Greet040\t" ;
			break;
		case 41:
			return "Greet041\t" ;
			break;
		case 42:
			return "Greet042\t" ;
			break;
		case 43:
			return "Greet043\t" ;
			break;
		case 44:
			return "Greet044\t" ;
			break;
		case 45:
			return "Greet045\t" ;
			break;
		case 46:
			return "Greet046\t" ;
			break;
		case 47:
			return "Greet047\t" ;
			break;
		case 48:
			return "Greet048\t" ;
			break;
		case 49:
			return "Tovald\t" ;
			break;
		case 50:
			return "Greet050\t" ;
			break;
		case 51:
			return "Greet051\t" ;
			break;
		case 52:
			return "Greet052\t" ;
			break;
		case 53:
			return "Greet053\t" ;
			break;
		case 54:
			return "Greet054\t" ;
			break;
		case 55:
			return "Greet055\t" ;
			break;
		case 56:
			return "Greet056\t" ;
			break;
		case 57:
			return "Greet057\t" ;
			break;
		case 58:
			return "Greet058\t" ;
			break;
		case 59:
			return "Greet059\t" ;
			break;
		case 60:
			return "Greet060\t" ;
			break;
		case 61:
			return "Greet061\t" ;
			break;
		case 62:
			return "Greet062\t" ;
			break;
		case 63:
			return "Greet063\t" ;
			break;
		case 64:
			return "Greet064\t" ;
			break;
		case 65:
			return "Greet065\t" ;
			break;
		case 66:
			return "Greet066\t" ;
			break;
		case 67:
			return "Greet067\t" ;
			break;
		case 68:
			return "Greet068\t" ;
			break;
		case 69:
			return "Greet069\t" ;
			break;
		case 70:
			return "Greet070\t" ;
			break;
		case 71:
			return "Greet071\t" ;
			break;
		case 72:
			return "Greet072\t" ;
			break;
		case 73:
			return "Greet073\t" ;
			break;
		case 74:
			return "Greet074\t" ;
			break;
		case 75:
			return "Greet075\t" ;
			break;
		case 76:
			return "Greet076\t" ;
			break;
		case 77:
			return "Greet077\t" ;
			break;
		case 78:
			return "Greet078\t" ;
			break;
		case 79:
			return "Greet079\t" ;
			break;
		case 80:
			return "Greet080\t" ;
			break;
		case 81:
			return "Greet081\t" ;
			break;
		case 82:
			return "Greet082\t" ;
			break;
		case 83:
			return "Greet083\t" ;
			break;
		case 84:
			return "Greet084\t" ;
			break;
		case 85:
			return "Greet085\t" ;
			break;
		case 86:
			return "Greet086\t" ;
			break;
		case 87:
			return "Greet087\t" ;
			break;
		case 88:
			return "Greet088\t" ;
			break;
		case 89:
			return "Greet089\t" ;
			break;
		case 90:
			return "Greet090\t" ;
			break;
		case 91:
			return "Greet091\t" ;
			break;
		case 92:
			return "Greet092\t" ;
			break;
		case 93:
			return "Greet093\t" ;
			break;
		case 94:
			return "Greet094\t" ;
			break;
		case 95:
			return "Greet095\t" ;
			break;
		case 96:
			return "Greet096\t" ;
			break;
		case 97:
			return "Greet097\t" ;
			break;
		case 98:
			return "Greet098\t" ;
			break;
		case 99:
			return "Greet099\t" ;
			break;
		case 100:
			return "Greet100\t" ;
			break;
		case 101:
			return "Greet101\t" ;
			break;
		case 102:
			return "Greet102\t" ;
			break;
		case 103:
			return "Greet103\t" ;
			break;
		case 104:
			return "Greet104\t" ;
			break;
		case 105:
			return "Greet105\t" ;
			break;
		case 106:
			return "Greet106\t" ;
			break;
		case 107:
			return "Greet107\t" ;
			break;
		case 108:
			return "Greet108\t" ;
			break;
		case 109:
			return "Greet109\t" ;
			break;
		case 110:
			return "Greet110\t" ;
			break;
		case 111:
			return "Greet111\t" ;
			break;
		case 112:
			return "Greet112\t" ;
			break;
		case 113:
			return "Greet113\t" ;
			break;
		case 114:
			return "Greet114\t" ;
			break;
		case 115:
			return "Greet115\t" ;
			break;
		case 116:
			return "Greet116\t" ;
			break;
		case 117:
			return "Greet117\t" ;
			break;
		case 118:
			return "Greet118\t" ;
			break;
		case 119:
			return "Greet119\t" ;
			break;
		case 120:
			return "Greet120\t" ;
			break;
		case 121:
			return "Greet121\t" ;
			break;
		case 122:
			return "Greet122\t" ;
			break;
		case 123:
			return "Greet123\t" ;
			break;
		case 124:
			return "Greet124\t" ;
			break;
		case 125:
			return "Greet125\t" ;
			break;
		case 126:
			return "Greet126\t" ;
			break;
		case 127:
			return "Greet127\t" ;
			break;
		case 128:
			return "Greet128\t" ;
			break;
		case 129:
			return "Greet129\t" ;
			break;
		case 130:
			return "Greet130\t" ;
			break;
		case 131:
			return "Greet131\t" ;
			break;
		case 132:
			return "Greet132\t" ;
			break;
		case 133:
			return "Greet133\t" ;
			break;
		case 134:
			return "Greet134\t" ;
			break;
		case 135:
			return "Greet135\t" ;
			break;
		case 136:
			return "Greet136\t" ;
			break;
		case 137:
			return "Greet137\t" ;
			break;
		case 138:
			return "Greet138\t" ;
			break;
		case 139:
			return "Greet139\t" ;
			break;
		case 140:
			return "Greet140\t" ;
			break;
		case 141:
			return "Greet141\t" ;
			break;
		case 142:
			return "Greet142\t" ;
			break;
		case 143:
			return "Greet143\t" ;
			break;
		case 144:
			return "Greet144\t" ;
			break;
		case 145:
			return "Greet145\t" ;
			break;
		case 146:
			return "Greet146\t" ;
			break;
		case 147:
			return "Greet147\t" ;
			break;
		case 148:
			return "Greet148\t" ;
			break;
		case 149:
			return "Greet149\t" ;
			break;
		case 150:
			return "Greet150\t" ;
			break;
		case 151:
			return "Greet151\t" ;
			break;
		case 152:
			return "Greet152\t" ;
			break;
		case 153:
			return "Greet153\t" ;
			break;
		case 154:
			return "Greet154\t" ;
			break;
		case 155:
			return "Greet155\t" ;
			break;
		case 156:
			return "Greet156\t" ;
			break;
		case 157:
			return "Greet157\t" ;
			break;
		case 158:
			return "Greet158\t" ;
			break;
		case 159:
			return "Greet159\t" ;
			break;
		case 160:
			return "Greet160\t" ;
			break;
		case 161:
			return "Greet161\t" ;
			break;
		case 162:
			return "Greet162\t" ;
			break;
		case 163:
			return "Greet163\t" ;
			break;
		case 164:
			return "Greet164\t" ;
			break;
		case 165:
			return "Greet165\t" ;
			break;
		case 166:
			return "Greet166\t" ;
			break;
		case 167:
			return "Greet167\t" ;
			break;
		case 168:
			return "Greet168\t" ;
			break;
		case 169:
			return "Greet169\t" ;
			break;
		case 170:
			return "Greet170\t" ;
			break;
		case 171:
			return "Greet171\t" ;
			break;
		case 172:
			return "Greet172\t" ;
			break;
		case 173:
			return "Greet173\t" ;
			break;
		case 174:
			return "Greet174\t" ;
			break;
		case 175:
			return "Greet175\t" ;
			break;
		case 176:
			return "Greet176\t" ;
			break;
		case 177:
			return "Greet177\t" ;
			break;
		case 178:
			return "Greet178\t" ;
			break;
		case 179:
			return "Greet179\t" ;
			break;
		case 180:
			return "Greet180\t" ;
			break;
		case 181:
			return "Greet181\t" ;
			break;
		case 182:
			return "Greet182\t" ;
			break;
		case 183:
			return "Greet183\t" ;
			break;
		case 184:
			return "Greet184\t" ;
			break;
		case 185:
			return "Greet185\t" ;
			break;
		case 186:
			return "Greet186\t" ;
			break;
		case 187:
			return "Greet187\t" ;
			break;
		case 188:
			return "Greet188\t" ;
			break;
		case 189:
			return "Greet189\t" ;
			break;
		case 190:
			return "Greet190\t" ;
			break;
		case 191:
			return "Greet191\t" ;
			break;
		case 192:
			return "Greet192\t" ;
			break;
		case 193:
			return "Greet193\t" ;
			break;
		case 194:
			return "Greet194\t" ;
			break;
		case 195:
			return "Greet195\t" ;
			break;
		case 196:
			return "Greet196\t" ;
			break;
		case 197:
			return "Greet197\t" ;
			break;
		case 198:
			return "Greet198\t" ;
			break;
		case 199:
			return "Greet199\t" ;
			break;
		case 200:
			return "Greet200\t" ;
			break;
		case 201:
			return "Greet201\t" ;
			break;
		case 202:
			return "Greet202\t" ;
			break;
		case 203:
			return "Greet203\t" ;
			break;
		case 204:
			return "Greet204\t" ;
			break;
		case 205:
			return "Greet205\t" ;
			break;
		case 206:
			return "Greet206\t" ;
			break;
		case 207:
			return "Greet207\t" ;
			break;
		case 208:
			return "Greet208\t" ;
			break;
		case 209:
			return "Greet209\t" ;
			break;
		case 210:
			return "Greet210\t" ;
			break;
		case 211:
			return "Greet211\t" ;
			break;
		case 212:
			return "Greet212\t" ;
			break;
		case 213:
			return "Greet213\t" ;
			break;
		case 214:
			return "Greet214\t" ;
			break;
		case 215:
			return "Greet215\t" ;
			break;
		case 216:
			return "Greet216\t" ;
			break;
		case 217:
			return "Greet217\t" ;
			break;
		case 218:
			return "Greet218\t" ;
			break;
		case 219:
			return "Greet219\t" ;
			break;
		case 220:
			return "Greet220\t" ;
			break;
		case 221:
			return "Greet221\t" ;
			break;
		case 222:
			return "Greet222\t" ;
			break;
		case 223:
			return "Greet223\t" ;
			break;
		case 224:
			return "Greet224\t" ;
			break;
		case 225:
			return "Greet225\t" ;
			break;
		} 
		// Any num below 0 or above 225 lands here; the null then adds nothing after the prefix in
		// randname, leaving only the label.
		return null;
	}

}
