/*
 * Tests each scene of the example by opening it with Program.Open and feeding Program.Do text
 * commands (frames, ui calls, pointer moves, mouse buttons, keys, axes, touches), then checking
 * the components that result. Components are found by type or by exact x and y position. Each test
 * builds its own scene. Saved prefs and held input are reset between tests so one test's settings
 * do not carry into the next.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job through the example's scenes, driven by the lines a user types.
public class JobTests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so this runs before each one. It wipes saved
    /// prefs, such as a board width, and any keys or axes left held by an earlier test.
    /// </summary>
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Input.held.Clear();
        Input.axes.Clear();
    }

    static void Run(string scene, params string[] lines)
    {
        Program.Open(scene);
        More(lines);
    }

    static void More(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Do(line);
        }
    }

    /// <summary>
    /// Returns the first component of type T found, or null if the scene has none.
    /// </summary>
    static T Find<T>() where T : Component => Object.FindObjectOfType<T>();

    /// <summary>
    /// Matches x and y with exact float equality and ignores z, so positions must be the
    /// whole-number grid values. Returns null when nothing sits there.
    /// </summary>
    static T At<T>(float x, float y) where T : Component
    {
        foreach (T c in Object.FindObjectsOfType<T>())
        {
            if (c.transform.position.x == x && c.transform.position.y == y)
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>
    /// Takes x, y pairs and clicks each one in turn; an odd count throws at xy[i + 1]. The frame
    /// between down and up gives the scene one frame with the button held.
    /// </summary>
    static void Claim(params int[] xy)
    {
        for (int i = 0; i < xy.Length; i += 2)
        {
            More("point " + xy[i] + " " + xy[i + 1], "mouse 0 down", "frames 1", "mouse 0 up", "frames 1");
        }
    }

    /// <summary>
    /// Builds a 2 by 2 board through the menu, so the sizes are saved before the game scene loads.
    /// </summary>
    static void Board()
    {
        Run("Menu", "ui Menu Width 2", "ui Menu Height 2", "ui Menu LoadScuare", "frames 2");
    }

    [Fact]
    public void MenuShowsAFieldAPlayerAndSavesTheNamesTheGameReads()
    {
        // Playersn 1 gives three name fields; only fields 1 and 3 are typed into, so the untouched
        // second name reads back as "hola".
        Run("Menu", "frames 2", "ui Menu Playersn 1", "frames 2", "type 1 Ana", "type 3 Cai");
        List<string> labels = new List<string>();
        foreach (Text t in Object.FindObjectsOfType<Text>())
        {
            labels.Add(t.text);
        }
        Assert.Equal(new List<string> { "player 1", "player 2", "player 3" }, labels);
        More("ui Menu LoadScuare", "frames 2");
        Assert.Equal(new List<string> { "Ana", "hola", "Cai" }, Gamecontroller.GC.playersnames);
    }

    [Fact]
    public void BoardHasTheSavedSizeAndAnEmptyWidthKeepsIt()
    {
        // The bare "ui Menu Width" sends no value, and the asserts expect the earlier width of 3
        // to survive it.
        Run("Menu", "ui Menu Width 3", "ui Menu Height 2", "ui Menu Width", "ui Menu LoadScuare", "frames 2");
        Assert.Equal(12, Find<Genarator>().transform.children.Count);
        Assert.NotNull(At<Rallita>(6, -5));
    }

    [Fact]
    public void BorderLinesStartClaimedOnlyUnderTheRule()
    {
        // Opened directly, without the menu, so it uses whatever size the game falls back to with
        // prefs cleared.
        Run("Cuadraditou", "frames 1");
        Assert.Equal(Color.black, At<Rallita>(1, 0).rend.material.color);
        Assert.True(At<Rallita>(10, -1).marked);
        Assert.False(At<Rallita>(2, -1).marked);
        Assert.Equal(2, At<CounterS>(1, -1).markedNeighbours);
        // A claimed line ignores a click, and the turn stays.
        Claim(1, 0);
        Assert.Equal(0, Gamecontroller.GC.turn);
        // Board reloads through the menu, giving a fresh scene in which the same line starts
        // unclaimed.
        Board();
        Assert.False(At<Rallita>(1, 0).marked);
    }

    [Fact]
    public void ClaimingALinePassesTheTurnAndItWraps()
    {
        Board();
        More("point 1 0", "frames 1");
        // Hovering paints the line in the colour on turn; only its red fades.
        Assert.Equal(Gamecontroller.GC.rend.material.color.b, At<Rallita>(1, 0).rend.material.color.b);
        Claim(1, 0);
        Assert.True(At<Rallita>(1, 0).marked);
        Assert.Equal(Gamecontroller.GC.playerscolors[0], At<Rallita>(1, 0).inicialcolor);
        Assert.Equal(1, Gamecontroller.GC.turn);
        // With two players, the second claim hands the turn from 1 back to 0.
        Claim(0, -1);
        Assert.Equal(0, Gamecontroller.GC.turn);
    }

    [Fact]
    public void ClosingASquareScoresAndMovesAgain()
    {
        Board();
        // These four lines surround the square at (1, -1). They are played by turns 0, 1, 0 and 1,
        // so player 1 closes it and keeps the turn.
        Claim(1, 0, 0, -1, 2, -1, 1, -2);
        Gamecontroller gc = Gamecontroller.GC;
        Assert.Equal(gc.playerscolors[1], At<CounterS>(1, -1).GetComponent<Renderer>().material.color);
        Assert.Equal(new[] { 0, 1 }, gc.scores);
        Assert.Equal(1, gc.markedscuares);
        Assert.Equal(1, gc.turn);
    }

    [Fact]
    public void ClosingTwoSquaresWithOneLineStillLeavesOneMove()
    {
        Board();
        // The squares at (1, -1) and (3, -1) share the line at (2, -1). Six claims alternate
        // turns, then player 0's seventh closes both squares, scoring 2 and keeping the turn. The
        // next claim at (1, -4) passes the turn anyway.
        Claim(1, 0, 0, -1, 1, -2, 3, 0, 4, -1, 3, -2, 2, -1);
        Assert.Equal(new[] { 2, 0 }, Gamecontroller.GC.scores);
        Assert.Equal(0, Gamecontroller.GC.turn);
        Claim(1, -4);
        Assert.Equal(1, Gamecontroller.GC.turn);
    }

    [Fact]
    public void CameraPansAndZoomsWithinItsClamp()
    {
        // Axes stay set across frames until changed, so scrolling keeps zooming during the later
        // frames, and the size is expected to stop at 1.
        Run("Cuadraditou", "frames 1", "mouse 2 down", "axis Mouse X 5", "axis Mouse ScrollWheel 1", "frames 1");
        Assert.Equal(3, Camera.main.transform.position.x, 3);
        Assert.Equal(4, Camera.main.orthographicSize);
        More("frames 10", "axis Mouse ScrollWheel 0", "frames 1");
        Assert.Equal(1, Camera.main.orthographicSize);
    }

    [Fact]
    public void GameGoesBackToTheMenu()
    {
        Run("Cuadraditou", "frames 1", "ui Gamecontroller Menu", "frames 1");
        Assert.NotNull(Find<Menurallita>());
        Assert.Null(Gamecontroller.GC);
    }

    [Fact]
    public void SurveyTalliesEachAnswer()
    {
        // Delet takes back the second B, leaving b[0] at 1. C then answers question 2 and moves
        // the count to 3.
        Run("Encuestas", "frames 1", "ui Encuestas B", "ui Encuestas B", "ui Encuestas Delet", "ui Encuestas C", "frames 1");
        Encuestas survey = Find<Encuestas>();
        Assert.Equal(new[] { 1, 0 }, new[] { survey.b[0], survey.b[1] });
        Assert.Equal(1, survey.c[1]);
        Assert.Equal("pregunta = 3", survey.cuestiontxt.text);
    }

    [Fact]
    public void SurveyWrapsAfterFifteenAndDeletStopsAtTheFirst()
    {
        // Delet on the first question is expected to change nothing, so A still lands at index 0.
        Run("Encuestas", "frames 1", "ui Encuestas Delet", "frames 1", "ui Encuestas A", "frames 1");
        Encuestas survey = Find<Encuestas>();
        Assert.Equal(1, survey.a[0]);
        for (int i = 0; i < 14; i++)
        {
            // 14 D answers finish questions 2 to 15 and start the survey over.
            More("ui Encuestas D", "frames 1");
        }
        Assert.Equal("encuesta1", survey.encuestaTXT.text);
        Assert.Equal("pregunta = 1", survey.cuestiontxt.text);
        // Delet right after the wrap takes back the last answer of the survey before.
        More("ui Encuestas Delet", "frames 1");
        Assert.Equal("pregunta = 15", survey.cuestiontxt.text);
        Assert.Equal(0, survey.d[14]);
    }

    [Fact]
    public void WalkerCapOnOneAxisKeepsTheOtherAndItJumpsOnlyFromStill()
    {
        // Held keys stay down until a release command, so w and a stay pressed through both jumps.
        // Vector3 == compares approximately.
        Run("Caminar", "frames 1", "key w", "key a", "key space", "frames 10", "key space", "frames 1");
        Assert.True(Find<Rigidbody>().velocity == new Vector3(-12, 4, 12));
    }

    [Fact]
    public void CameraFollowsThePlayer()
    {
        Run("Caminar", "frames 1", "key w", "frames 10");
        float z = Find<Playerfollower>().transform.position.z;
        Assert.True(z > -10 && z < GameObject.Find("Player").transform.position.z - 10);
    }

    [Fact]
    public void ArrowFacesThePlayerAndPiesTheirTravel()
    {
        Run("Caminar", "frames 2");
        // 56.31 and the pies' angles are checked to one decimal place. 36.87 and 143.13 add to
        // 180, mirroring whichever target movetohere names.
        Assert.Equal(56.31, GameObject.Find("Flecha").GetComponent<Linfront>().alfa, 1);
        Piesgenerator pies = Find<Piesgenerator>();
        Assert.Equal(pies.movetohere.name == "Izquierda" ? 143.13 : 36.87, pies.GetComponent<Linfront>().alfa, 1);
        // The player walks to the left of the arrow's axis.
        More("key a", "frames 12");
        Assert.True(GameObject.Find("Flecha").GetComponent<Linfront>().alfa > 90);
    }

    [Fact]
    public void PiesComeBackAheadWhenTheyFallBehind()
    {
        Run("Caminar", "frames 2");
        Piesgenerator pies = Find<Piesgenerator>();
        Assert.True(pies.transform.position.z > 4);
        More("key w", "frames 60");
        Assert.True(pies.transform.position.z > pies.elelegido.transform.position.z);
    }

    [Fact]
    public void PersonWalksAStepEachWayJumpsAndLands()
    {
        // The key is held for one frame only.
        Run("PlayerS", "frames 1", "key a", "frames 1", "release a");
        PlayerS person = Find<PlayerS>();
        Assert.Equal(-1, person.transform.position.x);
        Assert.Equal(Quaternion.identity, person.transform.rotation);
        // The touch command stands in for the person landing on the floor after the jump.
        More("key d", "frames 1", "release d", "key space", "frames 1", "touch Person Piso");
        Assert.Equal(180, person.transform.rotation.y);
        Assert.True(person.rbd2.velocity.y > 0);
        Assert.Equal("en el piso", person.animperson.trigger);
    }

    [Fact]
    public void BombilloMovesAndTouchingTheDeskShowsItsButton()
    {
        // Five frames of horizontal input come before the desk contact that is expected to show
        // the button.
        Run("Bombillo", "frames 1", "axis Horizontal 1", "frames 5", "touch Bombillo Escritorio");
        Assert.True(Find<Bombillo>().transform.position.x > 0);
        Assert.True(GameObject.Find("Boton").activeSelf);
    }
}
