/*
 * Starts each label script in a region host and requires its whole start-up transcript to be the
 * state_entry event and the expected calls, for scripts that set a floating text and for one that
 * blanks an object's settings.
 */
using Xunit;

public class LabelTests
{
    /// <summary>
    /// Most labels are pure green; 006 expects white and 079 red.
    /// </summary>
    const string Green = "<0.00000, 1.00000, 0.00000>";

    /// <summary>
    /// Texts are C# escapes: "\\n" expects a backslash and an n in the line, not a line break, and
    /// trailing spaces count; 039 sets an empty text.
    /// </summary>
    [Theory]
    [InlineData("002", "PET colorato", Green)]
    [InlineData("006", "Objects made by an 11 years old student", "<1.00000, 1.00000, 1.00000>")]
    [InlineData("014", "PRELAVAGGIO\\n Eliminazione etichette e impurezze superficiali", Green)]
    [InlineData("015", "MACINATURA\\n Scaglie di polimero", Green)]
    [InlineData("017", "Eliminazione automatica residui di PVC", Green)]
    [InlineData("019", "Separazione dei film di plastica dai flaconi", Green)]
    [InlineData("021", "FLOTTAZIONE\\n Separazione residui HDPE (tappi) da PET", Green)]
    [InlineData("022", "Asciugatura", Green)]
    [InlineData("034", "vagliatura", Green)]
    [InlineData("038", "Estrusione", Green)]
    [InlineData("039", "", Green)]
    [InlineData("040", "Controllo manuale", Green)]
    [InlineData("041", "ESSICCATORE", Green)]
    [InlineData("043", "vendita balle omogenee a impianti di riciclo\\n tramite aste telematiche ", Green)]
    [InlineData("046", "Densificazione", Green)]
    [InlineData("054", "FRICTION WASHER\\n Separazione per sfregamento in acqua e detergente", Green)]
    [InlineData("055", "STOCCAGGIO\\n nei silos omogeneizzatori", Green)]
    [InlineData("056", "Operazioni di disimballo e lacera-sacchi ", Green)]
    [InlineData("057", "PET trasparente", Green)]
    [InlineData("059", "Separazione PET per colore", Green)]
    [InlineData("061", "RISCIACQUO", Green)]
    [InlineData("062", "DEPOLVERIZZAZIONE", Green)]
    [InlineData("063", "SECONDA MACINATURA", Green)]
    [InlineData("066", "Separazione PET da HDPE", Green)]
    [InlineData("067", "Triturazione", Green)]
    [InlineData("079", "Residui di PVC", "<1.00000, 0.00000, 0.00000>")]
    [InlineData("084", "Controllo manuale", Green)]
    [InlineData("086", "CENTRIFUGA", Green)]
    [InlineData("093", "PET azzurro", Green)]
    [InlineData("095", "MATERIALE OMOGENEO HDPE \\n ", Green)]
    [InlineData("103", "VAGLIATURA\\n scarto fine inferiore a 5 cm ", Green)]
    [InlineData("108", "conferimento degli imballaggi post consumo\\n ai centri di selezione ", Green)]
    public void Label_shows_its_text_at_start(string script, string text, string color)
    {
        // Exactly two lines are allowed, so any further start-up call fails; the alpha prints with
        // six decimals like the other scalar floats.
        Assert.Equal(new[] { "event state_entry()", $"llSetText(\"{text}\", {color}, 1.000000)" },
            Region.Start(script).Transcript);
    }

    [Fact]
    public void Cleaner_clears_everything_at_start()
    {
        // The order is checked too: each call blanks or zeroes one setting, ending with the sound
        // stopped.
        Assert.Equal(new[] {
            "event state_entry()",
            "llSetSitText(\"\")",
            "llSetTouchText(\"\")",
            "llParticleSystem([])",
            "llSetText(\"\", <0.00000, 0.00000, 0.00000>, 1.000000)",
            "llTargetOmega(<0.00000, 0.00000, 0.00000>, 0.000000, 0.000000)",
            "llSitTarget(<0.00000, 0.00000, 0.00000>, <0.00000, 0.00000, 0.00000, 1.00000>)",
            "llSetTextureAnim(0, -1, 1, 1, 0.000000, 0.000000, 0.000000)",
            "llStopSound()" }, Region.Start("001").Transcript);
    }
}
