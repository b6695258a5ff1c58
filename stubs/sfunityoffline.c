/* Stand-in for the native payment service sfunityoffline: a billing service that answers unpaid. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* The activity's raw object: the player's UnitySendMessage. */
typedef void (*UnitySendMessage)(const char *gameObject, const char *method, const char *message);

static int started;
static char paid[4096] = "\n";

void onInit(void *context)
{
    started = 1;
}

void pay(void *context, const char *id, const char *gameObject, const char *method)
{
    char result[256];
    snprintf(result, sizeof result, started ? "%s unpaid" : "service not started", id);
    ((UnitySendMessage)context)(gameObject, method, result);
}

/* Only a test's own call marks an item paid. */
void setPaid(void *context, const char *id)
{
    size_t length = strlen(paid);
    snprintf(paid + length, sizeof paid - length, "%s\n", id);
}

int isPaid(void *context, const char *id)
{
    char key[256];
    snprintf(key, sizeof key, "\n%s\n", id);
    return strstr(paid, key) != NULL;
}

void viewMoreGames(void *context)
{
    puts("More games page");
    fflush(stdout);
}

int isMusicEnabled(void *context)
{
    const char *music = getenv("SFUNITY_MUSIC");
    return music == NULL || strcmp(music, "off") != 0;
}

void onExitWithUI(void *context, const char *gameObject, const char *method)
{
    char answer[16] = "";
    printf("Exit the game? (y/n) ");
    fflush(stdout);
    fgets(answer, sizeof answer, stdin);
    ((UnitySendMessage)context)(gameObject, method, answer[0] == 'y' ? "confirm" : "cancel");
}
