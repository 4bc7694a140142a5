#!/usr/bin/env bash
# End-to-end tests: starts the site with run.sh, puts its own bookings (ids 9000 and up) into the
# database and drives the pages with curl.
cd "$(dirname "$0")/.."
site=http://127.0.0.1:8080 db=src/App_Data/carrental.db tmp=$(mktemp -d) passed=0 failed=0
setsid ./run.sh >"$tmp/out" 2>&1 & pid=$!
trap 'kill -- -$pid; sqlite3 $db "delete from tblBooking where pkBookingId>=9000"; rm -rf "$tmp"' EXIT
for i in {1..60}; do curl -sf -o /dev/null $site/MyBooking.aspx && break; sleep 1; done

booking() { # booking ID EMAIL TRANSACTIONSTATUS HOURS-AGO
    sqlite3 $db "insert or replace into tblBooking (pkBookingId, FName, EmailId, DropStateName,
        DropCityName, bdatetime, TransactionStatus) values ($1, 'Test$1', '$2', 'DState', 'DCity',
        datetime('now', 'localtime', '-$4 hours'), '$3')"
}
# post PAGE FIELD=VALUE...: GETs the page and posts its form back with its state and the fields.
post() {
    local page=$site/$1 state=() f; shift
    local html=$(curl -s -b "$tmp/jar" -c "$tmp/jar" $page)
    for f in __VIEWSTATE __EVENTVALIDATION; do
        state+=(--data-urlencode "$f=$(grep -o "id=\"$f\" value=\"[^\"]*" <<<"$html" | cut -d'"' -f4)")
    done
    for f; do state+=(--data-urlencode "$f"); done
    curl -s -i -b "$tmp/jar" -c "$tmp/jar" "${state[@]}" $page
}
check() { # check NAME TEXT PATTERN [PATTERN THAT MUST NOT STAND IN TEXT]
    if grep -q "$3" <<<"$2" && ! { [ -n "$4" ] && grep -q "$4" <<<"$2"; }
    then echo "ok   $1"; passed=$((passed + 1)); else echo "FAIL $1"; failed=$((failed + 1)); fi
}

booking 9001 paid@test.local Success 1
booking 9002 unpaid@test.local Pending 1

r=$(post MyBooking.aspx txt_mb_email=paid@test.local txt_mb_bookingid=9001 btn_go=Go)
check "lookup of a paid booking goes to its details" "$r" "Location: .*MyBookingDetails.aspx"
r=$(post MyBooking.aspx txt_mb_email=other@test.local txt_mb_bookingid=9001 btn_go=Go)
check "lookup with a wrong email is refused, fields emptied" "$r" "Invalid EmailId or BookingId" "value=\"9001\""
r=$(post MyBooking.aspx txt_mb_email=unpaid@test.local txt_mb_bookingid=9002 btn_go=Go)
check "lookup of an unpaid booking is refused, fields emptied" "$r" "Invalid Email or BookingId" "value=\"9002\""

echo "$passed passed, $failed failed"
[ $failed = 0 ]
